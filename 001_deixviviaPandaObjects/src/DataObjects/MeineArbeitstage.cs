/*
 * Holds one CSV row of a user's working-day view: an owner, a Guid list of working days, a Von–Bis
 * range, a display text, decimal sums of target and actual hours, and an hours balance.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class MeineArbeitstage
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
    public IList<Guid>? Arbeitstage { get; set; }

    public DateTime? Von { get; set; }

    public DateTime? Bis { get; set; }

    public string? Anzeige { get; set; }

    [Name("Summe Soll-Stunden")]
    public decimal? SummeSollStunden { get; set; }

    [Name("Summe Ist-Stunden")]
    public decimal? SummeIstStunden { get; set; }

    /// <summary>
    /// The balance is a column of its own; this class does not compute it from SummeSollStunden and
    /// SummeIstStunden.
    /// </summary>
    public decimal? Stundenkonto { get; set; }
}
