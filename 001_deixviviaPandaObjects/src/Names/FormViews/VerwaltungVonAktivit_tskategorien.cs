// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the department-head form for managing activity categories. The bracketed
/// role prefix belongs to the value.
/// </summary>
public static class VerwaltungVonAktivitätskategorien
{
    #region Formview AbteilungsleitungVerwaltungVonAktivitätskategorien

    /// <summary>
    /// "[Abteilungsleitung] Verwaltung von Aktivitätskategorien"
    /// </summary>
    public static string AbteilungsleitungVerwaltungVonAktivitätskategorien => "[Abteilungsleitung] Verwaltung von Aktivitätskategorien";
    #endregion
}
