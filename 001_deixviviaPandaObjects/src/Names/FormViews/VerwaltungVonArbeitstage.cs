// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the personnel form for workdays. The grammar of the literal is kept exactly
/// as written.
/// </summary>
public static class VerwaltungVonArbeitstage
{
    #region Formview PersonalVerwaltungVonArbeitstage

    /// <summary>
    /// "[Personal] Verwaltung von Arbeitstage"
    /// </summary>
    public static string PersonalVerwaltungVonArbeitstage => "[Personal] Verwaltung von Arbeitstage";
    #endregion
}
