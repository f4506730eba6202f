// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the administrator form for imported customers. The bracketed role prefix
/// belongs to the value.
/// </summary>
public static class VerwaltungVonClockodoKunden
{
    #region Formview AdministratorVerwaltungVonClockodoKunden

    /// <summary>
    /// "[Administrator] Verwaltung von Clockodo-Kunden"
    /// </summary>
    public static string AdministratorVerwaltungVonClockodoKunden => "[Administrator] Verwaltung von Clockodo-Kunden";
    #endregion
}
