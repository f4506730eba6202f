/*
 * Extends the execution type of another namespace with CsvHelper header bindings for one run of a
 * data migration task, holding the task's Guid and the times the run started and finished.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class DataMigrationTaskExecution : de.ixvivia.Charis.Objects.DataObjects.DataMigrationTaskExecution
{
    [Name("ID")]
    public int? Id { get; set; }

    [Name("LOID")]
    public Guid? Loid { get; set; }

    [Name("created on")]
    public DateTime? CreatedOn { get; set; }

    [Name("updated on")]
    public DateTime? UpdatedOn { get; set; }

    [Name("sort key")]
    public int? SortKey { get; set; }

    [Name("Datenmigrationsaufgabe")]
    public Guid? DataMigrationTask { get; set; }

    [Name("Datenmigrationsaufgabe")]
    public Guid? DataMigrationTaskRef { get; set; }

    /// <summary>
    /// Start and finish are separate nullable values, so a row can carry a start time with no
    /// finish time.
    /// </summary>
    [Name("Ausführung gestartet um")]
    public DateTime? ExecutionStartedOn { get; set; }

    [Name("Ausführung beendet um")]
    public DateTime? ExecutionFinishedOn { get; set; }
}
