/*
 * Exposes attribute names as strings, with each get-only property returning its own identifier
 * through nameof, so every value is a fixed literal known at compile time.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class MeineAbwesenheiten
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    /// <summary>
    /// Several sibling classes here also have Owner, among them MeineArbeitstage, MeineAufgaben and
    /// Stoppuhr, and each returns the same "Owner" text.
    /// </summary>
    public static String Owner { get => nameof(Owner); }
    public static String Kalenderjahr { get => nameof(Kalenderjahr); }
    public static String Urlaubskonto { get => nameof(Urlaubskonto); }
    public static String ErlaubteArten { get => nameof(ErlaubteArten); }
    public static String Typ { get => nameof(Typ); }
    public static String Art { get => nameof(Art); }
    public static String Status { get => nameof(Status); }
    public static String Von { get => nameof(Von); }
    public static String Bis { get => nameof(Bis); }
    public static String Anzeige { get => nameof(Anzeige); }
    public static String Abwesenheiten { get => nameof(Abwesenheiten); }
}
