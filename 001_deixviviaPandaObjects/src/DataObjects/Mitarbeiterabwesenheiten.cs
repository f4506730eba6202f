/*
 * Maps one absence record through CsvHelper, by Name-attribute header or by property name. A
 * single chosen Art Guid sits beside the ErlaubteArten list of candidates, and Von and Bis bound
 * the period. The two decimal sums are read as stored columns rather than computed here.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class Mitarbeiterabwesenheiten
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

    public Guid? Typ { get; set; }

    [Name("Erlaubte Arten")]
    public IList<Guid> ErlaubteArten { get; set; }

    public Guid? Art { get; set; }

    public Guid? Status { get; set; }

    public DateTime? Von { get; set; }

    public DateTime? Bis { get; set; }

    public string Anzeige { get; set; }

    public IList<Guid> Abwesenheiten { get; set; }

    [Name("Summe effektive Sollstunden")]
    public decimal? SummeEffektiveSollstunden { get; set; }

    [Name("Summe effektive Arbeitstage")]
    public decimal? SummeEffektiveArbeitstage { get; set; }
}
