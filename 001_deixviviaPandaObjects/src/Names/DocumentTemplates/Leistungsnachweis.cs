// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.DocumentTemplates;

/// <summary>
/// Holds the document template name "Leistungsnachweis" as a get-only string property; the property
/// needs its trailing underscore because C# forbids a member named like its enclosing type.
/// </summary>
public static class Leistungsnachweis
{
    #region Document Leistungsnachweis_

    /// <summary>
    /// "Leistungsnachweis"
    /// </summary>
    public static string Leistungsnachweis_ => "Leistungsnachweis";
    #endregion
}
