// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the department-head form for managing stopwatches. The bracketed role
/// prefix belongs to the value.
/// </summary>
public static class VerwaltungVonStoppuhren
{
    #region Formview AbteilungsleitungVerwaltungVonStoppuhren

    /// <summary>
    /// "[Abteilungsleitung] Verwaltung von Stoppuhren"
    /// </summary>
    public static string AbteilungsleitungVerwaltungVonStoppuhren => "[Abteilungsleitung] Verwaltung von Stoppuhren";
    #endregion
}
