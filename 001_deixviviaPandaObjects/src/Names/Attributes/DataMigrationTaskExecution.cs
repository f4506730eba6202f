/*
 * Supplies attribute-name strings, with each getter returning its own identifier via nameof, so
 * renaming a property also renames the string that any lookup depends on.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes;

public static class DataMigrationTaskExecution
{
    public static String Id { get => nameof(Id); }
    public static String Loid { get => nameof(Loid); }
    public static String CreatedOn { get => nameof(CreatedOn); }
    public static String UpdatedOn { get => nameof(UpdatedOn); }
    public static String SortKey { get => nameof(SortKey); }
    /// <summary>
    /// Returns "DataMigrationTask", the same text as the sibling class name, because nameof yields
    /// only the simple identifier.
    /// </summary>
    public static String DataMigrationTask { get => nameof(DataMigrationTask); }
    public static String DataMigrationTaskRef { get => nameof(DataMigrationTaskRef); }
    public static String ExecutionStartedOn { get => nameof(ExecutionStartedOn); }
    public static String ExecutionFinishedOn { get => nameof(ExecutionFinishedOn); }
}
