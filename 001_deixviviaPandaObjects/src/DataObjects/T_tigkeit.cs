/*
 * Maps one Tätigkeit record through CsvHelper: a Bezeichnung, Aktiv and Fakturierbar flags, two
 * colour strings, and a decimal rate bound to the header Stundensatz in EUR. Properties without a
 * Name attribute bind by their property name.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class Tätigkeit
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
    
    public bool? Aktiv { get; set; }
    
    public bool? Fakturierbar { get; set; }
    
    public string? Vordergrundfarbe { get; set; }
    
    public string? Hintergrundfarbe { get; set; }
    
    [Name("Stundensatz in EUR")]
    public decimal? StundensatzInEUR { get; set; }
}
