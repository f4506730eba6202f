/*
 * Maps attribute names to strings by returning each property's own identifier through nameof, so
 * each value equals its property name.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class Kalenderjahr
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String Jahreszahl { get => nameof(Jahreszahl); }
    public static String Anzeige { get => nameof(Anzeige); }
}
