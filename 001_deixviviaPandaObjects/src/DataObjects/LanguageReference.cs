/*
 * Holds one CSV row linking a language configuration to a language by their Guids. Each row holds
 * one pair, so several languages for one configuration take several rows.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class LanguageReference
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

    [Name("Konfiguration Sprachen")]
    public Guid? LanguageConfiguration { get; set; }

    [Name("Sprache")]
    public Guid? Language { get; set; }
}
