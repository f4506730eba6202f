// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the administration form for a time period. The bracketed prefix belongs to
/// the value.
/// </summary>
public static class Zeitabschnitt
{
    #region Formview VerwaltungZeitabschnitt

    /// <summary>
    /// "[Verwaltung] Zeitabschnitt"
    /// </summary>
    public static string VerwaltungZeitabschnitt => "[Verwaltung] Zeitabschnitt";
    #endregion
}
