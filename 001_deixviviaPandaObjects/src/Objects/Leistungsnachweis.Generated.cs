/*
 * Internal contract for Leistungsnachweis. It has a change hook for its Aktivität reference, typed
 * as the Charis base object, and getters for its Zeiterfassungseintrag list and nullable total
 * hours.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects {
	internal interface ILeistungsnachweis {
		void AktivitätChanged(Charis.Objects.Abstract.Object previousValue, Charis.Objects.Abstract.Object newValue);
		IList<Zeiterfassungseintrag> GetZeiterfassungseinträge();
		decimal? GetGesamtdauerInStunden();
	}
}
