/*
 * Internal contract for Abwesenheit behaviour. It has change hooks that receive the previous and
 * new value for Von and Bis and for their separate date and time parts. It also has a getter for
 * Abwesenheitshistorieneintrag entries and action methods that take an IObjectAdministration and
 * return a string.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects {
	internal interface IAbwesenheit {
		/// <summary>
		/// Von, VonDatum and VonUhrzeit each get their own hook, so a change to the combined value
		/// and a change to one part arrive through different methods. The Bis hooks follow the same
		/// pattern.
		/// </summary>
		void VonChanged(DateTime? previousValue, DateTime? newValue);
		void VonDatumChanged(DateTime? previousValue, DateTime? newValue);
		void VonUhrzeitChanged(TimeSpan? previousValue, TimeSpan? newValue);
		void BisChanged(DateTime? previousValue, DateTime? newValue);
		void BisDatumChanged(DateTime? previousValue, DateTime? newValue);
		void BisUhrzeitChanged(TimeSpan? previousValue, TimeSpan? newValue);
		IList<Abwesenheitshistorieneintrag> GetHistorieneinträge();
		string AbwesenheitshistorieneintragAusHistorieneinträgeÖffnen(IObjectAdministration admin);
		string AbwesenheitshistorieneintragInHistorieneinträgeAnlegen(IObjectAdministration admin);
		string AbwesenheitshistorieneintragAusHistorieneinträgeLöschen(IObjectAdministration admin);
		string Beantragen(IObjectAdministration admin);
		string AntragZurücknehmen(IObjectAdministration admin);
		/// <summary>
		/// Wiederholen is the only action here that takes a second argument, a
		/// ParameterFürAbwesenheitWiederholen object.
		/// </summary>
		string Wiederholen(IObjectAdministration admin, ParameterFürAbwesenheitWiederholen parameter);
		string Genehmigen(IObjectAdministration admin);
		string Ablehnen(IObjectAdministration admin);
	}
}
