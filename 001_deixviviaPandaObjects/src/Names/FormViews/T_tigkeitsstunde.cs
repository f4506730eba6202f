// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Gives the form view name "[Clockodo-Datenimport] Tätigkeitsstunde"; the value keeps the umlaut
/// and the bracketed prefix verbatim, unlike the underscore-based identifier.
/// </summary>
public static class Tätigkeitsstunde
{
    #region Formview ClockodoDatenimport_Tätigkeitsstunde

    /// <summary>
    /// "[Clockodo-Datenimport] Tätigkeitsstunde"
    /// </summary>
    public static string _ClockodoDatenimport_Tätigkeitsstunde => "[Clockodo-Datenimport] Tätigkeitsstunde";
    #endregion
}
