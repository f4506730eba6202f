/*
 * Provides attribute names as strings, with each property returning its own identifier through
 * nameof, so "AbstandInTagen" and "WiederholenBis" are the exact texts consumers must match.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;
public static class ParameterFürAbwesenheitWiederholen {
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String AbstandInTagen { get => nameof(AbstandInTagen); }
    public static String WiederholenBis { get => nameof(WiederholenBis); }
}
