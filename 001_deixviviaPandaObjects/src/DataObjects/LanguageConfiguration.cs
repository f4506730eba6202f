using CsvHelper.Configuration.Attributes;

namespace de.ixvivia.Panda.Objects.DataObjects;

/// <summary>
/// Holds one CSV row of language settings whose German headers map to English property names: the
/// chosen, allowed and active languages as Guid lists and one base language Guid. Nothing here
/// checks that the base language is among the active ones.
/// </summary>
public class LanguageConfiguration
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

    [Name("Sprachen")]
    public IList<Guid>? Languages { get; set; }

    [Name("Mögliche Sprachen")]
    public IList<Guid>? AllowedLanguages { get; set; }

    [Name("Basissprache")]
    public Guid? BaseLanguage { get; set; }

    [Name("Aktive Sprachen")]
    public IList<Guid>? ActiveLanguages { get; set; }
}
