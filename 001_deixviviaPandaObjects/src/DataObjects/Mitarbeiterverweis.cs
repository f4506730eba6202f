/*
 * Maps one reference record through CsvHelper: a chosen Mitarbeiter Guid stands beside the
 * nullable MöglicheMitarbeiter list of candidates. Two further Guids, bound to the multi-word
 * headers on their attributes, point to other records.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class Mitarbeiterverweis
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
    
    [Name("Verwaltung von Arbeitstage")]
    public Guid? VerwaltungVonArbeitstage { get; set; }
    
    [Name("Konfiguration Track")]
    public Guid? KonfigurationTrack { get; set; }
    
    public Guid? Mitarbeiter { get; set; }
    
    [Name("Mögliche Mitarbeiter")]
    public IList<Guid>? MöglicheMitarbeiter { get; set; }
}
