// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the CSV import parameter form. The member capitalises "CSV" while the class
/// name does not.
/// </summary>
public static class ParameterFürCsvImport
{
    #region Formview ParameterFürCSVImport

    /// <summary>
    /// "Parameter für CSV-Import"
    /// </summary>
    public static string ParameterFürCSVImport => "Parameter für CSV-Import";
    #endregion
}
