// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.Attributes;

/// <summary>
/// Field names of a notification. All of them, including the mail fields, sit inside the General
/// region after SortKey. EmpfängerEMailAdresse is singular, while WeitereEmpfängerEMailAdressen is
/// plural.
/// </summary>
public static class Benachrichtigung
{
    #region Common

    /// <summary>
    /// "Id"
    /// </summary>
    public static string Id => "Id";
    #endregion

    #region General

    /// <summary>
    /// "Loid", displayed name is "LOID"
    /// </summary>
    public static string Loid => "Loid";

    /// <summary>
    /// "CreatedOn"
    /// </summary>
    public static string CreatedOn => "CreatedOn";

    /// <summary>
    /// "UpdatedOn"
    /// </summary>
    public static string UpdatedOn => "UpdatedOn";

    /// <summary>
    /// "SortKey"
    /// </summary>
    public static string SortKey => "SortKey";

    /// <summary>
    /// "EmpfängerEMailAdresse"
    /// </summary>
    public static string EmpfängerEMailAdresse => "EmpfängerEMailAdresse";

    /// <summary>
    /// "WeitereEmpfängerEMailAdressen"
    /// </summary>
    public static string WeitereEmpfängerEMailAdressen => "WeitereEmpfängerEMailAdressen";

    /// <summary>
    /// "Betreff"
    /// </summary>
    public static string Betreff => "Betreff";

    /// <summary>
    /// "Nachricht"
    /// </summary>
    public static string Nachricht => "Nachricht";

    /// <summary>
    /// "ZumVersandFreigegeben"
    /// </summary>
    public static string ZumVersandFreigegeben => "ZumVersandFreigegeben";

    /// <summary>
    /// "VersendetAm"
    /// </summary>
    public static string VersendetAm => "VersendetAm";
    #endregion
}
