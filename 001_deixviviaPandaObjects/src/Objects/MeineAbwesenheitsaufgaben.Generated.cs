/*
 * Internal contract for MeineAbwesenheitsaufgaben. It has getters for allowed Mitarbeiter and
 * Abwesenheitsart values, display text, the Abwesenheit list and a nullable task count, plus
 * AlleGenehmigen and open, add and delete actions on the list.
 */
using System.Collections.Generic;
using System.Net.Mail;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects {
	internal interface IMeineAbwesenheitsaufgaben {
		IList<Mitarbeiter> GetErlaubteMitarbeiter();
		IList<Abwesenheitsart> GetErlaubteArten();
		string GetAnzeige();
		IList<Abwesenheit> GetAbwesenheiten();
		/// <summary>
		/// Returns int?, so an implementation can report no count as well as zero.
		/// </summary>
		int? GetAnzahlAufgaben();
		string AlleGenehmigen(IObjectAdministration admin);
		string AbwesenheitAusAbwesenheitenÖffnen(IObjectAdministration admin);
		string AbwesenheitInAbwesenheitenAnlegen(IObjectAdministration admin);
		string AbwesenheitAusAbwesenheitenLöschen(IObjectAdministration admin);
	}
}
