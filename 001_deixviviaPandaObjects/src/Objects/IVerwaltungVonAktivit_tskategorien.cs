/*
 * Declares an internal contract of five Aktivitätskategorie actions: Öffnen, Anlegen, Löschen,
 * NachOben and NachUnten. Each gets an IObjectAdministration and returns a string, and no getter
 * exposes the entries themselves.
 */
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IVerwaltungVonAktivitätskategorien {
        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        string AktivitätskategorieAusAktivitätskategorienÖffnen(IObjectAdministration admin);
        string AktivitätskategorieInAktivitätskategorienAnlegen(IObjectAdministration admin);
        string AktivitätskategorieAusAktivitätskategorienLöschen(IObjectAdministration admin);
        string AktivitätskategorieAusAktivitätskategorienNachOben(IObjectAdministration admin);
        string AktivitätskategorieAusAktivitätskategorienNachUnten(IObjectAdministration admin);
    }
}
