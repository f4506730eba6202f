/*
 * Holds one CSV row of a work record: Guid references to an activity and an organisation, a Guid
 * list of time-tracking entries, a total duration in hours, a document text and a title.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class Leistungsnachweis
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
    public Guid? Aktivität { get; set; }

    public Guid? Organisation { get; set; }

    public IList<Guid>? Zeiterfassungseinträge { get; set; }

    /// <summary>
    /// The total is a column of its own; nothing in this class sums it from the listed entries.
    /// </summary>
    [Name("Gesamtdauer in Stunden")]
    public decimal? GesamtdauerInStunden { get; set; }

    public string? Dokument { get; set; }

    public string? Titel { get; set; }
}
