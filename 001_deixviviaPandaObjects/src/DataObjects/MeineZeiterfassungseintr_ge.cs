/*
 * Maps one record through CsvHelper. Properties with a Name attribute bind to the column with
 * exactly that header text, and the others bind by their property name. Each list of candidate
 * Guids (Mögliche Aktivitäten, Mögliche Tätigkeiten) sits next to the single Guid picked from it.
 * The record also holds a date range, a flag, the Guids of the referenced entries, and decimal
 * sums and shares of hours, all read as stored columns.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class MeineZeiterfassungseinträge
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
    
    [Name("Besitzer")]
    public Guid? Owner { get; set; }
    
    /// <summary>
    /// Suchbegriff, Organisation, Aktivität, Tätigkeit, Anzeige and Zeiterfassungseinträge have no
    /// Name attribute, so they are matched by property name; renaming one of them changes the
    /// header it expects.
    /// </summary>
    public string? Suchbegriff { get; set; }
    
    public Guid? Organisation { get; set; }
    
    [Name("Mögliche Aktivitäten")]
    public IList<Guid>? MöglicheAktivitäten { get; set; }
    
    public Guid? Aktivität { get; set; }
    
    [Name("Mögliche Tätigkeiten")]
    public IList<Guid>? MöglicheTätigkeiten { get; set; }
    
    public Guid? Tätigkeit { get; set; }
    
    [Name("Datum von")]
    public DateTime? DatumVon { get; set; }
    
    [Name("Datum bis")]
    public DateTime? DatumBis { get; set; }
    
    [Name("Alle anzeigen")]
    public bool? AlleAnzeigen { get; set; }

    public string Anzeige { get; set; }
    
    public IList<Guid> Zeiterfassungseinträge { get; set; }
    
    [Name("Summe fakturierbare Stunden")]
    public decimal? SummeFakturierbareStunden { get; set; }
    
    [Name("Anteil fakturierbare Stunden")]
    public decimal? AnteilFakturierbareStunden { get; set; }
    
    [Name("Summe nicht fakturierbare Stunden")]
    public decimal? SummeNichtFakturierbareStunden { get; set; }
    
    [Name("Anteil nicht fakturierbare Stunden")]
    public decimal? AnteilNichtFakturierbareStunden { get; set; }
    
    [Name("Summe Stunden")]
    public decimal? SummeStunden { get; set; }
    
    [Name("Summe Wert")]
    public decimal? SummeWert { get; set; }
}
