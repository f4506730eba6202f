/*
 * Holds one CSV row of a language with its name, ISO code and an optional ISO code suffix, using
 * English headers for the shared metadata columns and hyphenated headers for the codes.
 */
using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

public class Language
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

    public string? Name { get; set; }

    [Name("ISO-Code")]
    public string? IsoCode { get; set; }

    [Name("ISO-Code-Suffix")]
    public string? IsoCodeSuffix { get; set; }
}
