/*
 * Holds one CSV row that sums up one employee's absences for one calendar year. The year and the
 * employee are Guid references, and the totals are decimals: hours balance, leave entitlement,
 * remaining, approved, sick and other days. Decimal keeps fractional days such as 0.5 exact.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class Jahresmitarbeiterabwesenheiten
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
    public Guid? Kalenderjahr { get; set; }

    [Name("Erlaubte Mitarbeiter")]
    public IList<Guid>? ErlaubteMitarbeiter { get; set; }

    public Guid? Mitarbeiter { get; set; }

    public decimal? Stundenkonto { get; set; }

    [Name("Urlaubsanspruch in Tagen")]
    public decimal? UrlaubsanspruchInTagen { get; set; }

    public decimal? Resturlaubstage { get; set; }

    [Name("Genehmigte Urlaubstage")]
    public decimal? GenehmigteUrlaubstage { get; set; }

    public decimal? Krankheitstage { get; set; }

    [Name("Sonstige Abwesenheitstage")]
    public decimal? SonstigeAbwesenheitstage { get; set; }

    public string? Anzeige { get; set; }

    /// <summary>
    /// Contractual entitlement, the sum of adjustments and the carry-over from the previous year
    /// are separate columns; nothing in this class derives UrlaubsanspruchInTagen from them.
    /// </summary>
    [Name("Vertraglicher Urlaubsanspruch in Tagen")]
    public decimal? VertraglicherUrlaubsanspruchInTagen { get; set; }

    [Name("Summe Urlaubsanpassungen in Tagen")]
    public decimal? SummeUrlaubsanpassungenInTagen { get; set; }

    [Name("Resturlaub des Vorjahres in Tagen")]
    public decimal? ResturlaubDesVorjahresInTagen { get; set; }
}
