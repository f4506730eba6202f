/*
 * Supplies attribute names as strings, with each property returning its own identifier via nameof.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class Stundenkontoanpassung
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String Mitarbeiter { get => nameof(Mitarbeiter); }
    /// <summary>
    /// Returns "GültigAb" with the umlaut, so an ASCII spelling would not match in an exact
    /// comparison.
    /// </summary>
    public static String GültigAb { get => nameof(GültigAb); }
    public static String Stunden { get => nameof(Stunden); }
    public static String Bemerkung { get => nameof(Bemerkung); }
}
