/*
 * Lists attribute names as strings. Each get-only static property returns its own identifier
 * through nameof, so values carry umlauts where the identifiers do and are fixed at compile time.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;
public static class Stoppuhr
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String Owner { get => nameof(Owner); }
    /// <summary>
    /// Owner and Mitarbeiter are separate strings, so a lookup for one never returns the other.
    /// </summary>
    public static String Mitarbeiter { get => nameof(Mitarbeiter); }
    public static String MöglicheOrganisationen { get => nameof(MöglicheOrganisationen); }
    public static String Organisation { get => nameof(Organisation); }
    public static String MöglicheAktivitäten { get => nameof(MöglicheAktivitäten); }
    public static String Aktivität { get => nameof(Aktivität); }
    public static String MöglicheTätigkeiten { get => nameof(MöglicheTätigkeiten); }
    public static String Tätigkeit { get => nameof(Tätigkeit); }
    public static String Tätigkeitsdetails { get => nameof(Tätigkeitsdetails); }
    public static String Beginn { get => nameof(Beginn); }
    public static String DauerAnzeige { get => nameof(DauerAnzeige); }
    /// <summary>
    /// StartMöglich, StoppMöglich and VerwerfenMöglich are three distinct texts, each ending in
    /// "Möglich" with the umlaut.
    /// </summary>
    public static String StartMöglich { get => nameof(StartMöglich); }
    public static String StoppMöglich { get => nameof(StoppMöglich); }
    public static String VerwerfenMöglich { get => nameof(VerwerfenMöglich); }
    public static String Gestartet { get => nameof(Gestartet); }
    /// <summary>
    /// MitarbeiterAnzeige and AnzeigeFakturierbareStunden differ from the plain "Anzeige" used by
    /// other classes here, so consumers must use these exact texts.
    /// </summary>
    public static String MitarbeiterAnzeige { get => nameof(MitarbeiterAnzeige); }
    public static String AnzeigeFakturierbareStunden { get => nameof(AnzeigeFakturierbareStunden); }
    /// <summary>
    /// Returns "EffektiverStundensatzInEUR", the same text as the like-named property in
    /// Organisation.
    /// </summary>
    public static String EffektiverStundensatzInEUR { get => nameof(EffektiverStundensatzInEUR); }
    public static String WertInEUR { get => nameof(WertInEUR); }
}
