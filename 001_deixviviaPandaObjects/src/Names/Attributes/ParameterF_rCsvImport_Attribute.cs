/*
 * Supplies attribute names as strings. Each property returns its own identifier via nameof, so
 * DateipfadZurCSVDatei yields that exact text with its casing.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class ParameterFürCsvImport
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String DateipfadZurCSVDatei { get => nameof(DateipfadZurCSVDatei); }
}
