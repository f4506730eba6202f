/*
 * Maps one Stundenkontoanpassung record through CsvHelper: the Mitarbeiter Guid, a Gültig ab date,
 * a decimal number of hours and an optional Bemerkung text.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class Stundenkontoanpassung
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
    
    public Guid? Mitarbeiter { get; set; }
    
    [Name("Gültig ab")]
    public DateTime? GültigAb { get; set; }
    
    public decimal? Stunden { get; set; }
    
    public string? Bemerkung { get; set; }
}
