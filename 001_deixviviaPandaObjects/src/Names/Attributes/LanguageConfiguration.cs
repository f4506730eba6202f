/*
 * Lists attribute names as strings, with each property returning its own identifier through
 * nameof. The values are distinct, so Languages, AllowedLanguages and ActiveLanguages never
 * collide in a lookup keyed by these names.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class LanguageConfiguration
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String Languages { get => nameof(Languages); }
    public static String AllowedLanguages { get => nameof(AllowedLanguages); }
    public static String BaseLanguage { get => nameof(BaseLanguage); }
    public static String ActiveLanguages { get => nameof(ActiveLanguages); }
}
