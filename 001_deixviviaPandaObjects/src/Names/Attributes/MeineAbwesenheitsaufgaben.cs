/*
 * Holds attribute names as strings. Every property returns its own identifier via nameof, so the
 * value text and the member name stay identical.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class MeineAbwesenheitsaufgaben
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    /// <summary>
    /// Returns "MeineAufgaben", matching the sibling class name, just as
    /// MeineAufgaben.MeineAbwesenheitsaufgaben returns this class's name.
    /// </summary>
    public static String MeineAufgaben { get => nameof(MeineAufgaben); }
    public static String Suchbegriff { get => nameof(Suchbegriff); }
    public static String ErlaubteMitarbeiter { get => nameof(ErlaubteMitarbeiter); }
    public static String Mitarbeiter { get => nameof(Mitarbeiter); }
    public static String ErlaubteArten { get => nameof(ErlaubteArten); }
    public static String Typ { get => nameof(Typ); }
    public static String Art { get => nameof(Art); }
    public static String Status { get => nameof(Status); }
    public static String Von { get => nameof(Von); }
    public static String Bis { get => nameof(Bis); }
    public static String AuchFremd { get => nameof(AuchFremd); }
    public static String AuchAusgetretene { get => nameof(AuchAusgetretene); }
    public static String Anzeige { get => nameof(Anzeige); }
    public static String Abwesenheiten { get => nameof(Abwesenheiten); }
    /// <summary>
    /// "AnzahlAufgaben" differs from "AnzahlAufgabenInMeineAbwesenheitsaufgaben" in MeineAufgaben,
    /// so a lookup must use the exact string of the class it targets.
    /// </summary>
    public static String AnzahlAufgaben { get => nameof(AnzahlAufgaben); }
}
