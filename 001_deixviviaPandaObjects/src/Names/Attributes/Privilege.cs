/*
 * Holds attribute names as strings, with each property returning its own identifier via nameof,
 * evaluated once at compile time.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class Privilege
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String Name { get => nameof(Name); }
}
