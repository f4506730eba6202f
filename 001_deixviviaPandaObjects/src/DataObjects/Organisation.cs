/*
 * Maps one Organisation record through CsvHelper, binding each property to its Name-attribute
 * header or property name. It holds display and name strings, a Kunde Guid reference and two
 * decimal hourly rates. Both rates are stored columns; this class does not derive the effective
 * rate from the deviating one.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class Organisation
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
    
    public string? Anzeige { get; set; }
    
    public string? Kurzform { get; set; }
    
    public string? Name { get; set; }
    
    public Guid? Kunde { get; set; }
    
    [Name("Abweichender Stundensatz in EUR")]
    public decimal? AbweichenderStundensatzInEUR { get; set; }
    
    [Name("Effektiver Stundensatz in EUR")]
    public decimal? EffektiverStundensatzInEUR { get; set; }
}
