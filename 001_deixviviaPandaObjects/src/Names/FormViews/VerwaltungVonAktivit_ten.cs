// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the department-head form for managing activities. The bracketed role prefix
/// belongs to the value.
/// </summary>
public static class VerwaltungVonAktivitäten
{
    #region Formview AbteilungsleitungVerwaltungVonAktivitäten

    /// <summary>
    /// "[Abteilungsleitung] Verwaltung von Aktivitäten"
    /// </summary>
    public static string AbteilungsleitungVerwaltungVonAktivitäten => "[Abteilungsleitung] Verwaltung von Aktivitäten";
    #endregion
}
