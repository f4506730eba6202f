/*
 * Holds one CSV row of an absence task view. It links to the owning task view and holds a search
 * term, the allowed and selected employee, the allowed and selected kind, a type, a status and a
 * Von–Bis range. It also holds two inclusion flags, the matching absences and a task count.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class MeineAbwesenheitsaufgaben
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

    [Name("Meine Aufgaben")]
    public Guid? MeineAufgaben { get; set; }

    public string? Suchbegriff { get; set; }

    [Name("Erlaubte Mitarbeiter")]
    public IList<Guid>? ErlaubteMitarbeiter { get; set; }

    public Guid? Mitarbeiter { get; set; }

    [Name("Erlaubte Arten")]
    public IList<Guid>? ErlaubteArten { get; set; }

    public Guid? Typ { get; set; }

    public Guid? Art { get; set; }

    public Guid? Status { get; set; }

    public DateTime? Von { get; set; }

    public DateTime? Bis { get; set; }

    [Name("Auch fremd")]
    public bool? AuchFremd { get; set; }

    [Name("Auch ausgetretene")]
    public bool? AuchAusgetretene { get; set; }

    public string? Anzeige { get; set; }
    public IList<Guid>? Abwesenheiten { get; set; }

    /// <summary>
    /// AnzahlAufgaben is read as its own column rather than counted from Abwesenheiten, so the two
    /// can differ in imported data.
    /// </summary>
    [Name("Anzahl Aufgaben")]
    public int? AnzahlAufgaben { get; set; }
}
