/*
 * Describes one CSV row of a column setting that ties a user and a table to a field name and
 * width; CsvHelper binds each property to the column whose header equals its Name attribute.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class ColumnConfiguration
{
    [Name("ID")]
    public int? Id { get; set; }

    [Name("LOID")]
    public Guid? Loid { get; set; }

    [Name("Erstellt am")]
    public DateTime? CreatedOn { get; set; }
    
    [Name("Aktualisiert am")]
    public DateTime? UpdatedOn { get; set; }
    
    [Name("Sortierschlüssel")]
    public int? SortKey { get; set; }
    /// <summary>
    /// These headers are lowercase and mixed with German ones, and they must match the export
    /// exactly, because CsvHelper compares headers as written unless its configuration changes
    /// that.
    /// </summary>
    [Name("user Loid")]
    public Guid? UserLoid { get; set; }

    [Name("table Loid")]
    public Guid? TableLoid { get; set; }

    [Name("fieldname")]
    public string? Fieldname { get; set; }

    [Name("width")]
    public int? Width { get; set; }

    [Name("user name")]
    public string? UserName { get; set; }

    [Name("entity name of table view")]
    public string? EntityNameOfTableView { get; set; }

    [Name("table view name")]
    public string? TableViewName { get; set; }
}
