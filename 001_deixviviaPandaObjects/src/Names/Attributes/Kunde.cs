/*
 * Exposes attribute names as strings whose values equal their property identifiers through nameof,
 * computed at compile time.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class Kunde
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String Anzeige { get => nameof(Anzeige); }
    public static String Debitor { get => nameof(Debitor); }
    public static String Name { get => nameof(Name); }
    public static String Kurzform { get => nameof(Kurzform); }
    public static String NameBearbeitbar { get => nameof(NameBearbeitbar); }
    /// <summary>
    /// Returns "Organisation", the same text as the sibling Organisation class name, because nameof
    /// yields only the simple identifier.
    /// </summary>
    public static String Organisation { get => nameof(Organisation); }
}
