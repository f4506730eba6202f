/*
 * Internal contract for Arbeitstag with one member, which returns its Zeiterfassungseintrag list.
 */
using System.Collections.Generic;
using System.Net.Mail;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects {
	internal interface IArbeitstag {
		IList<Zeiterfassungseintrag> GetZeiterfassungseinträge();
	}
}
