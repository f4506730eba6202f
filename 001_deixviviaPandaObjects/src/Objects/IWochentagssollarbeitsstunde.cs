/*
 * Declares five actions on the Zeitabschnitte of a Wochentagssollarbeitsstunde: open, create,
 * delete, and move up or down. Each takes an IObjectAdministration and returns a string.
 */
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Attributes;

namespace de.ixvivia.Panda.Objects.Objects
{
	internal partial interface IWochentagssollarbeitsstunde
	{
		string ZeitabschnittAusZeitabschnitteÖffnen( de.ixvivia.Charis.Interfaces.IObjectAdministration admin ) ;

		string ZeitabschnittInZeitabschnitteAnlegen( de.ixvivia.Charis.Interfaces.IObjectAdministration admin ) ;

		string ZeitabschnittAusZeitabschnitteLöschen( de.ixvivia.Charis.Interfaces.IObjectAdministration admin ) ;

		string ZeitabschnittAusZeitabschnitteNachOben( de.ixvivia.Charis.Interfaces.IObjectAdministration admin ) ;

		string ZeitabschnittAusZeitabschnitteNachUnten( de.ixvivia.Charis.Interfaces.IObjectAdministration admin ) ;
	}
}
