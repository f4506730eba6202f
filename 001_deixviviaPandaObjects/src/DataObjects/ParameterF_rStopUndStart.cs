/*
 * Maps a parameter record through CsvHelper with three candidate Guid lists, for organisations,
 * Aktivitäten and Tätigkeiten, each followed by the single Guid chosen from it. It adds a
 * free-text Tätigkeitsdetails string. Every member is nullable, so any choice may be left empty.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class ParameterFürStopUndStart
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
    
    [Name("Mögliche Organisationen")]
    public IList<Guid>? MöglicheOrganisationen { get; set; }
    
    public Guid? Organisation { get; set; }
    
    [Name("Mögliche Aktivitäten")]
    public IList<Guid>? MöglicheAktivitäten { get; set; }
    
    public Guid? Aktivität { get; set; }
    
    [Name("Mögliche Tätigkeiten")]
    public IList<Guid>? MöglicheTätigkeiten { get; set; }
    
    public Guid? Tätigkeit { get; set; }
    
    public string? Tätigkeitsdetails { get; set; }
}
