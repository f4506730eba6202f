/*
 * Exposes attribute names as strings whose values equal the property identifiers through nameof.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;
public static class Organisation
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String Anzeige { get => nameof(Anzeige); }
    public static String Kurzform { get => nameof(Kurzform); }
    public static String Name { get => nameof(Name); }
    /// <summary>
    /// Returns "Kunde", matching the sibling Kunde class name, whose own Organisation property
    /// returns this class's name.
    /// </summary>
    public static String Kunde { get => nameof(Kunde); }
    /// <summary>
    /// "AbweichenderStundensatzInEUR" and "EffektiverStundensatzInEUR" are distinct texts, and the
    /// latter matches the like-named property in Stoppuhr.
    /// </summary>
    public static String AbweichenderStundensatzInEUR { get => nameof(AbweichenderStundensatzInEUR); }
    public static String EffektiverStundensatzInEUR { get => nameof(EffektiverStundensatzInEUR); }
}
