// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the department-head form for managing departments. The bracketed role
/// prefix belongs to the value.
/// </summary>
public static class VerwaltungVonAbteilungen
{
    #region Formview AbteilungsleitungVerwaltungVonAbteilungen

    /// <summary>
    /// "[Abteilungsleitung] Verwaltung von Abteilungen"
    /// </summary>
    public static string AbteilungsleitungVerwaltungVonAbteilungen => "[Abteilungsleitung] Verwaltung von Abteilungen";
    #endregion
}
