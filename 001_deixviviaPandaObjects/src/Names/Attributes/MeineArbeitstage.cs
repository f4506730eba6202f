/*
 * Supplies attribute names as strings, with each property returning its own identifier through
 * nameof.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class MeineArbeitstage
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String Owner { get => nameof(Owner); }
    public static String Arbeitstage { get => nameof(Arbeitstage); }
    public static String Von { get => nameof(Von); }
    public static String Bis { get => nameof(Bis); }
    public static String Anzeige { get => nameof(Anzeige); }
    /// <summary>
    /// SummeSollStunden, SummeIstStunden and Stundenkonto return the same texts as the like-named
    /// properties in Mitarbeiter, since nameof depends only on the identifier.
    /// </summary>
    public static String SummeSollStunden { get => nameof(SummeSollStunden); }
    public static String SummeIstStunden { get => nameof(SummeIstStunden); }
    public static String Stundenkonto { get => nameof(Stundenkonto); }
}
