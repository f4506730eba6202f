// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the personnel form for managing absence kinds. The bracketed role prefix
/// belongs to the value.
/// </summary>
public static class VerwaltungVonAbwesenheitsarten
{
    #region Formview PersonalVerwaltungVonAbwesenheitsarten

    /// <summary>
    /// "[Personal] Verwaltung von Abwesenheitsarten"
    /// </summary>
    public static string PersonalVerwaltungVonAbwesenheitsarten => "[Personal] Verwaltung von Abwesenheitsarten";
    #endregion
}
