/*
 * Holds string constants for attribute names. Each get-only static property returns its own
 * identifier through nameof, so the text is fixed at compile time and changes whenever the
 * property is renamed.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class DataMigrationTask
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    public static String Name { get => nameof(Name); }
    public static String TechnicalName { get => nameof(TechnicalName); }
    public static String ClassName { get => nameof(ClassName); }
    public static String Description { get => nameof(Description); }
}
