/*
 * Maps a parameter record for repeating an absence through CsvHelper. It holds a nullable integer
 * interval in days and a nullable end date, next to the shared ID, LOID, timestamp and sort-key
 * columns.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class ParameterFürAbwesenheitWiederholen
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
    
    [Name("Abstand in Tagen")]
    public int? AbstandInTagen { get; set; }
    
    [Name("Wiederholen bis")]
    public DateTime? WiederholenBis { get; set; }
}
