// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the personnel form for holidays. The bracketed role prefix belongs to the
/// value.
/// </summary>
public static class VerwaltungVonFeiertage
{
    #region Formview PersonalVerwaltungVonFeiertage

    /// <summary>
    /// "[Personal] Verwaltung von Feiertage"
    /// </summary>
    public static string PersonalVerwaltungVonFeiertage => "[Personal] Verwaltung von Feiertage";
    #endregion
}
