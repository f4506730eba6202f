/*
 * Exposes attribute names as strings, with each get-only property returning its own identifier
 * through nameof, umlauts included. Values such as "Zeiterfassungseinträge" therefore contain
 * non-ASCII characters.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class MeineZeiterfassungseinträge
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String Owner { get => nameof(Owner); }
    public static String Suchbegriff { get => nameof(Suchbegriff); }
    public static String Organisation { get => nameof(Organisation); }
    /// <summary>
    /// MöglicheAktivitäten, MöglicheTätigkeiten and their singular counterparts return the same
    /// texts as the like-named properties in Stoppuhr and ParameterFürStopUndStart.
    /// </summary>
    public static String MöglicheAktivitäten { get => nameof(MöglicheAktivitäten); }
    public static String Aktivität { get => nameof(Aktivität); }
    public static String MöglicheTätigkeiten { get => nameof(MöglicheTätigkeiten); }
    public static String Tätigkeit { get => nameof(Tätigkeit); }
    /// <summary>
    /// DatumVon and DatumBis return those identifiers, which are distinct from the plain "Von" and
    /// "Bis" used by the absence classes.
    /// </summary>
    public static String DatumVon { get => nameof(DatumVon); }
    public static String DatumBis { get => nameof(DatumBis); }
    public static String AlleAnzeigen { get => nameof(AlleAnzeigen); }
    public static String Anzeige { get => nameof(Anzeige); }
    public static String Zeiterfassungseinträge { get => nameof(Zeiterfassungseinträge); }
    /// <summary>
    /// Each Summe and Anteil name is a separate string, so "SummeFakturierbareStunden" and
    /// "SummeNichtFakturierbareStunden" never match one another in a lookup.
    /// </summary>
    public static String SummeFakturierbareStunden { get => nameof(SummeFakturierbareStunden); }
    public static String AnteilFakturierbareStunden { get => nameof(AnteilFakturierbareStunden); }
    public static String SummeNichtFakturierbareStunden { get => nameof(SummeNichtFakturierbareStunden); }
    public static String AnteilNichtFakturierbareStunden { get => nameof(AnteilNichtFakturierbareStunden); }
    public static String SummeStunden { get => nameof(SummeStunden); }
    public static String SummeWert { get => nameof(SummeWert); }
}
