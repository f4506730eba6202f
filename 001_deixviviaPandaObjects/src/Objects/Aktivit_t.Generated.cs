/*
 * Internal contract for Aktivität. It declares change hooks for Kategorie, Organisation,
 * Bezeichnung and the Aktiv, Abgeschlossen and Fakturierbar flags, and getters for suggested
 * names, nullable decimal hour and EUR figures, and the related Zeiterfassungseintrag and
 * Leistungsnachweis lists. Its actions each take an IObjectAdministration and return a string.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects {
	internal interface IAktivität {
		/// <summary>
		/// Reference hooks are typed as the Charis.Objects.Abstract.Object base, so implementers
		/// receive the old and new values without a more specific type.
		/// </summary>
		void KategorieChanged(Charis.Objects.Abstract.Object previousValue, Charis.Objects.Abstract.Object newValue);
		void OrganisationChanged(Charis.Objects.Abstract.Object previousValue, Charis.Objects.Abstract.Object newValue);
		void BezeichnungChanged(string previousValue, string newValue);
		void AktivChanged(bool? previousValue, bool? newValue);
		void AbgeschlossenChanged(bool? previousValue, bool? newValue);
		void FakturierbarChanged(bool? previousValue, bool? newValue);
		IList<string> GetVorgeschlageneBezeichnungen();
		/// <summary>
		/// The hour and percentage getters return decimal?, so an implementation can report no
		/// value instead of zero.
		/// </summary>
		decimal? GetGebuchteStunden();
		decimal? GetGebuchteStundenInProzent();
		decimal? GetÜbrigeStunden();
		decimal? GetÜbrigeStundenInProzent();
		IList<Zeiterfassungseintrag> GetZeiterfassungseinträge();
		IList<Leistungsnachweis> GetLeistungsnachweise();
		decimal? GetNichtFakturierteStunden();
		decimal? GetEffektiverStundensatzInEUR();
		decimal? GetWertInEUR();
		/// <summary>
		/// The actions cover creating, opening and deleting Leistungsnachweis entries, opening,
		/// adding and deleting Zeiterfassungseintrag entries, and AuswertungAktualisieren.
		/// </summary>
		string LeistungsnachweisErstellen(IObjectAdministration admin);
		string LeistungsnachweisAusLeistungsnachweiseÖffnen(IObjectAdministration admin);
		string LeistungsnachweisAusLeistungsnachweiseLöschen(IObjectAdministration admin);
		string ZeiterfassungseintragAusZeiterfassungseinträgeÖffnen(IObjectAdministration admin);
		string ZeiterfassungseintragInZeiterfassungseinträgeAnlegen(IObjectAdministration admin);
		string ZeiterfassungseintragAusZeiterfassungseinträgeLöschen(IObjectAdministration admin);
		string AuswertungAktualisieren(IObjectAdministration admin);
	}
}
