// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the personnel form for managing employees. The bracketed role prefix
/// belongs to the value.
/// </summary>
public static class VerwaltungVonMitarbeiter
{
    #region Formview PersonalVerwaltungVonMitarbeiter

    /// <summary>
    /// "[Personal] Verwaltung von Mitarbeiter"
    /// </summary>
    public static string PersonalVerwaltungVonMitarbeiter => "[Personal] Verwaltung von Mitarbeiter";
    #endregion
}
