/*
 * Holds one CSV row of a holiday with its name, date and display text; the shared metadata columns
 * use German headers, and the rest bind by property name.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class Feiertag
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
    public string? Bezeichnung { get; set; }

    public DateTime? Datum { get; set; }

    public string? Anzeige { get; set; }
}
