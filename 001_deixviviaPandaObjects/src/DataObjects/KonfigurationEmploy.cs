/*
 * Holds one CSV row of employment defaults as whole numbers: a default yearly leave entitlement, a
 * default count of working days and a number of days in the year. Because they are int, none of
 * them can hold a half day.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class KonfigurationEmploy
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
    public int? Standardjahresurlaubsanspruch { get; set; }

    public int? Standardanzahlarbeitstage { get; set; }

    [Name("Anzahl Tage im Jahr")]
    public int? AnzahlTageImJahr { get; set; }
}
