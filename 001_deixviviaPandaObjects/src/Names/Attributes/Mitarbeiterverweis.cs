/*
 * Holds attribute names as strings, with each getter returning its own identifier through nameof.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class Mitarbeiterverweis
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String VerwaltungVonArbeitstage { get => nameof(VerwaltungVonArbeitstage); }
    /// <summary>
    /// Returns "KonfigurationTrack", and the property below returns "Mitarbeiter"; both match the
    /// sibling class names because nameof gives the bare identifier.
    /// </summary>
    public static String KonfigurationTrack { get => nameof(KonfigurationTrack); }
    public static String Mitarbeiter { get => nameof(Mitarbeiter); }
    public static String MöglicheMitarbeiter { get => nameof(MöglicheMitarbeiter); }
}
