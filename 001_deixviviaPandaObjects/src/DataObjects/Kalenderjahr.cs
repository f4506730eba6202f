/*
 * Holds one CSV row of a calendar year: its year number as an int and a display text, with German
 * headers for the shared ID, LOID, timestamp and sort-key columns.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class Kalenderjahr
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
    public int? Jahreszahl { get; set; }

    public string? Anzeige { get; set; }
}
