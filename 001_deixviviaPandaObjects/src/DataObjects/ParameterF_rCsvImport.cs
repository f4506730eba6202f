/*
 * Maps a parameter record for a CSV import through CsvHelper. Besides the shared identity and
 * timestamp columns, it carries only a file path string, bound to the header given on its Name
 * attribute.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class ParameterFürCsvImport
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
    
    [Name("Dateipfad zur CSV-Datei")]
    public string DateipfadZurCSVDatei { get; set; }
}
