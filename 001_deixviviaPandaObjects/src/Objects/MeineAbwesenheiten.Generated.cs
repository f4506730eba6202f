/*
 * Internal contract for MeineAbwesenheiten. It has a change hook for the Kalenderjahr reference
 * and getters for Urlaubskonto, allowed Abwesenheitsart values, display text and the Abwesenheit
 * list. It also has actions on that list (Öffnen, Anlegen, Löschen, NachOben, NachUnten) plus
 * AlleBeantragen, each taking an IObjectAdministration and returning a string.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects {
	internal interface IMeineAbwesenheiten {
		void KalenderjahrChanged(Charis.Objects.Abstract.Object previousValue, Charis.Objects.Abstract.Object newValue);
		decimal? GetUrlaubskonto();
		IList<Abwesenheitsart> GetErlaubteArten();
		string GetAnzeige();
		IList<Abwesenheit> GetAbwesenheiten();
		string AbwesenheitAusAbwesenheitenÖffnen(IObjectAdministration admin);
		string AbwesenheitInAbwesenheitenAnlegen(IObjectAdministration admin);
		string AbwesenheitAusAbwesenheitenLöschen(IObjectAdministration admin);
		string AbwesenheitAusAbwesenheitenNachOben(IObjectAdministration admin);
		string AbwesenheitAusAbwesenheitenNachUnten(IObjectAdministration admin);
		/// <summary>
		/// AlleBeantragen is the one action here not tied to a single list entry.
		/// </summary>
		string AlleBeantragen(IObjectAdministration admin);
	}
}
