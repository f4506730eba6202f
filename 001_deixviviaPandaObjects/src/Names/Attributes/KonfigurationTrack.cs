/*
 * Holds attribute names as strings, with each getter returning its own identifier through nameof,
 * so "StundensatzInEUR" and the other values match the property names character for character.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class KonfigurationTrack
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String StundensatzInEUR { get => nameof(StundensatzInEUR); }
    public static String MöglicheMitarbeiter { get => nameof(MöglicheMitarbeiter); }
    public static String AktiveMitarbeiter { get => nameof(AktiveMitarbeiter); }
}
