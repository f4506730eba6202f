/*
 * Internal contract for Arbeitszeitmodell actions on its Wochentagssollarbeitsstunden collection:
 * Öffnen, Anlegen, Löschen, NachOben and NachUnten. Each takes an IObjectAdministration and
 * returns a string.
 */
using System.Net.Mail;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects {
	internal interface IArbeitszeitmodell {
		string WochentagssollarbeitsstundeAusWochentagssollarbeitsstundenÖffnen(IObjectAdministration admin);
		string WochentagssollarbeitsstundeInWochentagssollarbeitsstundenAnlegen(IObjectAdministration admin);
		string WochentagssollarbeitsstundeAusWochentagssollarbeitsstundenLöschen(IObjectAdministration admin);
		/// <summary>
		/// NachOben and NachUnten act on the same collection as the other three actions.
		/// </summary>
		string WochentagssollarbeitsstundeAusWochentagssollarbeitsstundenNachOben(IObjectAdministration admin);
		string WochentagssollarbeitsstundeAusWochentagssollarbeitsstundenNachUnten(IObjectAdministration admin);
	}
}
