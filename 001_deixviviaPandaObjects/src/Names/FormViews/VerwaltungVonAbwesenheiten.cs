// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the personnel form for managing absences. The bracketed role prefix belongs
/// to the value.
/// </summary>
public static class VerwaltungVonAbwesenheiten
{
    #region Formview PersonalVerwaltungVonAbwesenheiten

    /// <summary>
    /// "[Personal] Verwaltung von Abwesenheiten"
    /// </summary>
    public static string PersonalVerwaltungVonAbwesenheiten => "[Personal] Verwaltung von Abwesenheiten";
    #endregion
}
