/*
 * Maps one Stoppuhr record through CsvHelper, binding properties by Name-attribute header or
 * property name. Like ParameterFürStopUndStart, it pairs candidate Guid lists for organisations,
 * Aktivitäten and Tätigkeiten with the Guid chosen for each, plus a details string. It also holds
 * the Beginn timestamp, a preformatted duration string and a Gestartet flag. Three further flags
 * record whether start, stop or discard is possible. Display strings, an effective hourly rate and
 * a value in EUR complete the record.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class Stoppuhr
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
    
    public Guid? Mitarbeiter { get; set; }
    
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
    
    /// <summary>
    /// Only the start time is stored; DauerAnzeige is a separate string column and is not computed
    /// from Beginn in this class.
    /// </summary>
    public DateTime? Beginn { get; set; }
    
    [Name("Dauer Anzeige")]
    public string? DauerAnzeige { get; set; }
    
    [Name("Start möglich")]
    public bool? StartMöglich { get; set; }
    
    [Name("Stopp möglich")]
    public bool? StoppMöglich { get; set; }
    
    [Name("Verwerfen möglich")]
    public bool? VerwerfenMöglich { get; set; }
    
    public bool? Gestartet { get; set; }
    
    [Name("Mitarbeiter Anzeige")]
    public string? MitarbeiterAnzeige { get; set; }
    
    [Name("Anzeige fakturierbare Stunden")]
    public string? AnzeigeFakturierbareStunden { get; set; }
    
    [Name("Effektiver Stundensatz in EUR")]
    public decimal? EffektiverStundensatzInEUR { get; set; }
    
    [Name("Wert in EUR")]
    public decimal? WertInEUR { get; set; }
}
