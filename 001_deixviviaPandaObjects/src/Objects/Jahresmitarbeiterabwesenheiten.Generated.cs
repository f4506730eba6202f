/*
 * Internal contract for Jahresmitarbeiterabwesenheiten. It has getters for allowed Mitarbeiter and
 * nullable decimal totals (Stundenkonto and Urlaub, Krankheit and other Abwesenheit days), plus
 * the Aktualisieren and MitarbeiterAnzeigen actions.
 */
using System.Collections.Generic;
using System.Net.Mail;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects {
	internal interface IJahresmitarbeiterabwesenheiten {
		IList<Mitarbeiter> GetErlaubteMitarbeiter();
		decimal? GetStundenkonto();
		decimal? GetResturlaubstage();
		decimal? GetGenehmigteUrlaubstage();
		decimal? GetKrankheitstage();
		decimal? GetSonstigeAbwesenheitstage();
		string Aktualisieren(IObjectAdministration admin);
		string MitarbeiterAnzeigen(IObjectAdministration admin);
	}
}
