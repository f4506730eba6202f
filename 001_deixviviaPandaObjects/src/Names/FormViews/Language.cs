// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the core language form. The value mixes German and English around the "
/// =&gt; " separator.
/// </summary>
public static class Language
{
    #region Formview SpracheCoreLanguage

    /// <summary>
    /// "Sprache (Core) => language"
    /// </summary>
    public static string SpracheCoreLanguage => "Sprache (Core) => language";
    #endregion
}
