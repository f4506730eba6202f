/*
 * Holds one CSV row of a customer: debtor text, name, short form, display text, a flag saying
 * whether the name may be edited, and a Guid reference to an organisation. Properties without a
 * Name attribute bind by property name.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class Kunde
{
    [Name("ID")]
    public int? Id { get; set; }

    [Name("LOID")]
    public Guid? Loid { get; set; }

    [Name("created on")]
    public DateTime? CreatedOn { get; set; }

    [Name("updated on")]
    public DateTime? UpdatedOn { get; set; }

    [Name("sort key")]
    public int? SortKey { get; set; }

    public string? Anzeige { get; set; }

    public string? Debitor { get; set; }

    public string? Name { get; set; }

    public string? Kurzform { get; set; }

    [Name("Name bearbeitbar")]
    public bool? NameBearbeitbar { get; set; }

    public Guid? Organisation { get; set; }
}
