// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Returns the form view name "[Clockodo-Datenimport] Mitarbeiterstunde"; the identifier uses
/// underscores in place of the bracketed prefix, while the returned string keeps the brackets,
/// hyphen and space verbatim.
/// </summary>
public static class Mitarbeiterstunde
{
    #region Formview ClockodoDatenimport_Mitarbeiterstunde

    /// <summary>
    /// "[Clockodo-Datenimport] Mitarbeiterstunde"
    /// </summary>
    public static string _ClockodoDatenimport_Mitarbeiterstunde => "[Clockodo-Datenimport] Mitarbeiterstunde";
    #endregion
}
