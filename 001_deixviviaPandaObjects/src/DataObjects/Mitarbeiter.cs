/*
 * Maps one Mitarbeiter record through CsvHelper, binding each property to its Name-attribute
 * header or, without one, to the property name itself. Most scalars are nullable, while many
 * strings and all Guid lists are declared without a question mark. Related records, such as
 * Abteilung, the two superiors, absences and adjustments, are held as Guid references or lists of
 * them rather than as nested objects.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class Mitarbeiter
{
    [Name("ID")]
    public int? Id { get; set; }

    [Name("LOID")]
    public Guid? Loid { get; set; }

    /// <summary>
    /// The other record classes here use the headers Erstellt am, Aktualisiert am and
    /// Sortierschlüssel. These three columns instead expect lower-case English header text, so CSV
    /// files for this type must carry exactly these names.
    /// </summary>
    [Name("created on")]
    public DateTime? CreatedOn { get; set; }

    [Name("updated on")]
    public DateTime? UpdatedOn { get; set; }

    [Name("sort key")]
    public int? SortKey { get; set; }

    public string Anzeige { get; set; }

    public string Vorname { get; set; }

    public string Nachname { get; set; }

    [Name("E-Mail-Adresse")] 
    public string EMailAdresse { get; set; }

    public string Kürzel { get; set; }

    public string Personalnummer { get; set; }

    public Guid? Abteilung { get; set; }

    public string Fremdorganisation { get; set; }

    public bool? Ausgetreten { get; set; }

    [Name("Eingetreten am")]
    public DateTime? EingetretenAm { get; set; }

    [Name("Ausgetreten am")]
    public DateTime? AusgetretenAm { get; set; }

    public string Kommentar { get; set; }

    public string ForeColor { get; set; }

    public string BackColor { get; set; }

    public IList<Guid> Arbeitszeitmodelle { get; set; }

    [Name("Anzeige Arbeitstage")]
    public string AnzeigeArbeitstage { get; set; }

    public IList<Guid> Arbeitstage { get; set; }

    [Name("Summe Soll-Stunden")]
    public decimal? SummeSollStunden { get; set; }

    [Name("Summe Ist-Stunden")]
    public decimal? SummeIstStunden { get; set; }

    /// <summary>
    /// Bound by property name and stored as its own column; this class does not compute it from the
    /// two sums above.
    /// </summary>
    public decimal? Stundenkonto { get; set; }

    [Name("Arbeitstage von")]
    public DateTime? ArbeitstageVon { get; set; }

    [Name("Arbeitstage bis")]
    public DateTime? ArbeitstageBis { get; set; }

    public IList<Guid> Abwesenheiten { get; set; }

    public IList<Guid> Urlaubsanspruchsanpassungen { get; set; }

    public IList<Guid> Stundenkontoanpassungen { get; set; }

    [Name("Summe Arbeitstage Abweichungen")]
    public decimal? SummeArbeitstageAbweichungen { get; set; }

    public Guid? Mitarbeiterabwesenheiten { get; set; }

    [Name("Urlaubskonto in Tagen")]
    public decimal? UrlaubskontoInTagen { get; set; }

    public Guid? Disziplinarvorgesetzter { get; set; }

    public Guid? Fachvorgesetzter { get; set; }
}
