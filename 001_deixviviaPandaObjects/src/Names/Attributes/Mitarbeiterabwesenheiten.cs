/*
 * Gives attribute names as strings. Each property returns its own identifier through nameof, so
 * renaming one changes the text that any consumer must match.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class Mitarbeiterabwesenheiten
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    /// <summary>
    /// Returns "Mitarbeiter", the same text as the sibling Mitarbeiter class name.
    /// </summary>
    public static String Mitarbeiter { get => nameof(Mitarbeiter); }
    public static String Typ { get => nameof(Typ); }
    public static String ErlaubteArten { get => nameof(ErlaubteArten); }
    public static String Art { get => nameof(Art); }
    public static String Status { get => nameof(Status); }
    public static String Von { get => nameof(Von); }
    public static String Bis { get => nameof(Bis); }
    public static String Anzeige { get => nameof(Anzeige); }
    public static String Abwesenheiten { get => nameof(Abwesenheiten); }
    /// <summary>
    /// The two Summe names are distinct strings from "SummeSollStunden" and "SummeIstStunden" in
    /// Mitarbeiter.
    /// </summary>
    public static String SummeEffektiveSollstunden { get => nameof(SummeEffektiveSollstunden); }
    public static String SummeEffektiveArbeitstage { get => nameof(SummeEffektiveArbeitstage); }
}
