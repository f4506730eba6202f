// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the administrator language configuration form. The value mixes German and
/// English, so any match needs the whole literal, including "(Core)".
/// </summary>
public static class LanguageConfiguration
{
    #region Formview AdminKonfigurationSprachenCoreLanguageConfiguration

    /// <summary>
    /// "[Administrator] Konfiguration Sprachen (Core) => language configuration"
    /// </summary>
    public static string AdministratorKonfigurationSprachenCoreLanguageConfiguration => "[Administrator] Konfiguration Sprachen (Core) => language configuration";
    #endregion
}
