/*
 * Provides attribute names as strings, with each property yielding its own identifier through
 * nameof. The value is evaluated at compile time, so every read returns the same literal.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class Feiertag
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String Bezeichnung { get => nameof(Bezeichnung); }
    public static String Datum { get => nameof(Datum); }
    public static String Anzeige { get => nameof(Anzeige); }
}
