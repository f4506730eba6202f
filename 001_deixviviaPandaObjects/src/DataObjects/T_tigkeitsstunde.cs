/*
 * Maps one row that links an Aktivität Guid and a Tätigkeit Guid to an hour count and a percentage
 * share, bound through CsvHelper by Name-attribute header or property name.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class Tätigkeitsstunde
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
    
    public Guid? Aktivität { get; set; }
    
    public Guid? Tätigkeit { get; set; }
    
    public decimal? Stunden { get; set; }
    
    [Name("Anteil in Prozent")]
    public decimal? AnteilInProzent { get; set; }
}
