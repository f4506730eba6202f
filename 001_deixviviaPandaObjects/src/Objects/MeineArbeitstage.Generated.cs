/*
 * Internal contract for MeineArbeitstage. It has getters for the Arbeitstag list, display text and
 * nullable decimal Soll and Ist sums with a Stundenkonto. Its actions open, add, delete and
 * refresh Arbeitstage.
 */
using System.Collections.Generic;
using System.Net.Mail;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects {
	internal interface IMeineArbeitstage {
		IList<Arbeitstag> GetArbeitstage();
		string GetAnzeige();
		decimal? GetSummeSollStunden();
		decimal? GetSummeIstStunden();
		decimal? GetStundenkonto();
		string ArbeitstagAusArbeitstageÖffnen(IObjectAdministration admin);
		string ArbeitstagInArbeitstageAnlegen(IObjectAdministration admin);
		string ArbeitstagAusArbeitstageLöschen(IObjectAdministration admin);
		/// <summary>
		/// ArbeitstageAktualisieren acts on the whole list, unlike the three entry actions above
		/// it.
		/// </summary>
		string ArbeitstageAktualisieren(IObjectAdministration admin);
	}
}
