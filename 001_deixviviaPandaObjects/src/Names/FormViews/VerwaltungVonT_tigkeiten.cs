// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the department-head form for managing tasks. The bracketed role prefix
/// belongs to the value.
/// </summary>
public static class VerwaltungVonTätigkeiten
{
    #region Formview AbteilungsleitungVerwaltungVonTätigkeiten

    /// <summary>
    /// "[Abteilungsleitung] Verwaltung von Tätigkeiten"
    /// </summary>
    public static string AbteilungsleitungVerwaltungVonTätigkeiten => "[Abteilungsleitung] Verwaltung von Tätigkeiten";
    #endregion
}
