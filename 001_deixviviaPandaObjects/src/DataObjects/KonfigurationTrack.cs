/*
 * Holds one CSV row of tracking settings: an hourly rate in euros as a decimal and two Guid lists,
 * one of possible and one of active staff members, each bound by CsvHelper to its German header.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class KonfigurationTrack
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
    [Name("Stundensatz in EUR")]
    public decimal? StundensatzInEUR { get; set; }

    [Name("Mögliche Mitarbeiter")]
    public IList<Guid>? MöglicheMitarbeiter { get; set; }

    [Name("Aktive Mitarbeiter")]
    public IList<Guid>? AktiveMitarbeiter { get; set; }
}
