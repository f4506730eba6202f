// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the parameter form for repeating an absence. The umlaut is part of both the
/// name and the value.
/// </summary>
public static class ParameterFürAbwesenheitWiederholen
{
    #region Formview ParameterFürAbwesenheitWiederholen_

    /// <summary>
    /// "Parameter für Abwesenheit wiederholen"
    /// </summary>
    public static string ParameterFürAbwesenheitWiederholen_ => "Parameter für Abwesenheit wiederholen";
    #endregion
}
