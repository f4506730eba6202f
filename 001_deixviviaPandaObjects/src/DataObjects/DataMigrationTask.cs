/*
 * Extends the DataMigrationTask type of another namespace with CsvHelper header bindings, so a
 * task row with its name, technical name, class name and description can be read from or written
 * to CSV under these German and English headers.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class DataMigrationTask : de.ixvivia.Charis.Objects.DataObjects.DataMigrationTask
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

    [Name("Bezeichnung")]
    public string? Name { get; set; }

    [Name("Technischer Name")]
    public string? TechnicalName { get; set; }

    [Name("Klassenname")]
    public string? ClassName { get; set; }

    [Name("Beschreibung")]
    public string? Description { get; set; }
}
