// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the parameter form for stop and start. The value is used exactly as
/// written.
/// </summary>
public static class ParameterFürStopUndStart
{
    #region Formview ParameterFürStopUndStart_

    /// <summary>
    /// "Parameter für Stop und Start"
    /// </summary>
    public static string ParameterFürStopUndStart_ => "Parameter für Stop und Start";
    #endregion
}
