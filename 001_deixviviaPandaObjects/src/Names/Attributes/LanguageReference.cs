/*
 * Gives attribute names as strings. Inside this class, nameof(Language) and
 * nameof(LanguageConfiguration) resolve to the properties here, and the result is the bare
 * identifier either way.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class LanguageReference
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String LanguageConfiguration { get => nameof(LanguageConfiguration); }
    public static String Language { get => nameof(Language); }
}
