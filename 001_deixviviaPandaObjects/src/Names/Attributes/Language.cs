/*
 * Provides attribute names as strings, with each property returning its own identifier via nameof.
 * "IsoCode" and "IsoCodeSuffix" are distinct texts, and the first is a prefix of the second.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class Language
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String Name { get => nameof(Name); }
    public static String IsoCode { get => nameof(IsoCode); }
    public static String IsoCodeSuffix { get => nameof(IsoCodeSuffix); }
}
