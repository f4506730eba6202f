// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the imported organisation form. The leading underscore is needed because
/// the value starts with a bracket.
/// </summary>
public static class Organisation
{
    #region Formview ClockodoDatenimport_Organisation

    /// <summary>
    /// "[Clockodo-Datenimport] Organisation"
    /// </summary>
    public static string _ClockodoDatenimport_Organisation => "[Clockodo-Datenimport] Organisation";
    #endregion
}
