// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the department-head configuration form. The word "Track" is part of the
/// literal and is kept exactly as written.
/// </summary>
public static class KonfigurationTrack
{
    #region Formview AbteilungsleitungKonfigurationTrack

    /// <summary>
    /// "[Abteilungsleitung] Konfiguration Track"
    /// </summary>
    public static string AbteilungsleitungKonfigurationTrack => "[Abteilungsleitung] Konfiguration Track";
    #endregion
}
