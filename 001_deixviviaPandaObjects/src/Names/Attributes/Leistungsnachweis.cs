/*
 * Supplies attribute names as strings, with each property returning its own identifier via nameof
 * and umlauts kept as written.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class Leistungsnachweis
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    /// <summary>
    /// Returns "Aktivität" with the umlaut, the same text used by the Aktivität names in
    /// Mitarbeiterstunde, Stoppuhr and other classes in this namespace.
    /// </summary>
    public static String Aktivität { get => nameof(Aktivität); }
    public static String Organisation { get => nameof(Organisation); }
    public static String Zeiterfassungseinträge { get => nameof(Zeiterfassungseinträge); }
    public static String GesamtdauerInStunden { get => nameof(GesamtdauerInStunden); }
    public static String Dokument { get => nameof(Dokument); }
    public static String Titel { get => nameof(Titel); }
}
