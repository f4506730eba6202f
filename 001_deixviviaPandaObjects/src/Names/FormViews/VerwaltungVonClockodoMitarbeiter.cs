// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the administrator form for imported employees. The bracketed role prefix
/// belongs to the value.
/// </summary>
public static class VerwaltungVonClockodoMitarbeiter
{
    #region Formview AdministratorVerwaltungVonClockodoMitarbeiter

    /// <summary>
    /// "[Administrator] Verwaltung von Clockodo-Mitarbeiter"
    /// </summary>
    public static string AdministratorVerwaltungVonClockodoMitarbeiter => "[Administrator] Verwaltung von Clockodo-Mitarbeiter";
    #endregion
}
