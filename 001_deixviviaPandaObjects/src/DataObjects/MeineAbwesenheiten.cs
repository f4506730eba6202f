/*
 * Holds one CSV row of a user's absence view: an owner and calendar year, a leave balance, the
 * allowed absence kinds, a selected type, kind and status, a Von–Bis date range and a Guid list of
 * absences.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class MeineAbwesenheiten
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
    public Guid? Kalenderjahr { get; set; }

    public decimal? Urlaubskonto { get; set; }

    [Name("Erlaubte Arten")]
    public IList<Guid>? ErlaubteArten { get; set; }

    public Guid? Typ { get; set; }

    public Guid? Art { get; set; }

    public Guid? Status { get; set; }

    /// <summary>
    /// Von and Bis are independent nullable values; nothing here requires Von to come before Bis.
    /// </summary>
    public DateTime? Von { get; set; }

    public DateTime? Bis { get; set; }

    public string? Anzeige { get; set; }
    public IList<Guid>? Abwesenheiten { get; set; }
}
