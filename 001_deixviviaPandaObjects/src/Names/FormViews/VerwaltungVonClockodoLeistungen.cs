// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the administrator form for imported services. The bracketed role prefix
/// belongs to the value.
/// </summary>
public static class VerwaltungVonClockodoLeistungen
{
    #region Formview AdministratorVerwaltungVonClockodoLeistungen

    /// <summary>
    /// "[Administrator] Verwaltung von Clockodo-Leistungen"
    /// </summary>
    public static string AdministratorVerwaltungVonClockodoLeistungen => "[Administrator] Verwaltung von Clockodo-Leistungen";
    #endregion
}
