/*
 * Supplies attribute names as strings, with each property returning its own identifier via nameof.
 * The blank line after SortKey only separates groups and changes no value.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class Mitarbeiterstunde
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }

    public static String Aktivität { get => nameof(Aktivität); }
    public static String Mitarbeiter { get => nameof(Mitarbeiter); }
    public static String Stunden { get => nameof(Stunden); }
    public static String AnteilInProzent { get => nameof(AnteilInProzent); }
}
