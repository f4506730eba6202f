/*
 * Internal contract for Language with one getter that returns an ISO code suffix string.
 */
using System.Net.Mail;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects {
	internal interface ILanguage {
		string GetIsoCodeSuffix();
	}
}
