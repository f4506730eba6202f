/*
 * Internal contract for Benachrichtigung with one Versenden action that takes an
 * IObjectAdministration and returns a string.
 */
using System.Net.Mail;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects {
	internal interface IBenachrichtigung {
		string Versenden(IObjectAdministration admin);
	}
}
