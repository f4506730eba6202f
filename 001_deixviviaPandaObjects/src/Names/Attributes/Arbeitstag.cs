// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.Attributes;

/// <summary>
/// Field names of a workday. It holds the date, the target hours, the actual hours and the
/// deviation in hours. These constants do not fix how the deviation is formed from the other two.
/// "Soll" and "Ist" are capitalised inside SollStunden and IstStunden, unlike most other field
/// names.
/// </summary>
public static class Arbeitstag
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
    #endregion

    #region Relationships

    /// <summary>
    /// "Mitarbeiter"
    /// </summary>
    public static string Mitarbeiter => "Mitarbeiter";
    #endregion

    #region General

    /// <summary>
    /// "Datum"
    /// </summary>
    public static string Datum => "Datum";

    /// <summary>
    /// "SollStunden"
    /// </summary>
    public static string SollStunden => "SollStunden";

    /// <summary>
    /// "IstStunden"
    /// </summary>
    public static string IstStunden => "IstStunden";

    /// <summary>
    /// "AbweichungInStunden"
    /// </summary>
    public static string AbweichungInStunden => "AbweichungInStunden";
    #endregion

    #region Relationships

    /// <summary>
    /// "Zeiterfassungseinträge"
    /// </summary>
    public static string Zeiterfassungseinträge => "Zeiterfassungseinträge";
    #endregion
}
