// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the administrator form for imported projects. The bracketed role prefix
/// belongs to the value.
/// </summary>
public static class VerwaltungVonClockodoProjekte
{
    #region Formview AdministratorVerwaltungVonClockodoProjekte

    /// <summary>
    /// "[Administrator] Verwaltung von Clockodo-Projekte"
    /// </summary>
    public static string AdministratorVerwaltungVonClockodoProjekte => "[Administrator] Verwaltung von Clockodo-Projekte";
    #endregion
}
