/*
 * Provides attribute names as strings, with each property yielding its own identifier via nameof,
 * computed at compile time.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class MeineAufgaben
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String Owner { get => nameof(Owner); }
    public static String MeineAbwesenheitsaufgaben { get => nameof(MeineAbwesenheitsaufgaben); }
    /// <summary>
    /// The long identifier is returned verbatim, so "AnzahlAufgabenInMeineAbwesenheitsaufgaben" is
    /// the exact text a lookup must use.
    /// </summary>
    public static String AnzahlAufgabenInMeineAbwesenheitsaufgaben { get => nameof(AnzahlAufgabenInMeineAbwesenheitsaufgaben); }
    public static String SummeAllerMeinerAufgaben { get => nameof(SummeAllerMeinerAufgaben); }
}
