/*
 * Extends the Privilege type from Charis.Objects.DataObjects with CsvHelper-mapped identity
 * columns and a Name string. The Name property binds to the Bezeichnung header, not to a column
 * called Name.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class Privilege : Charis.Objects.DataObjects.Privilege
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
    
    [Name("Bezeichnung")]
    public string? Name { get; set; }
}
