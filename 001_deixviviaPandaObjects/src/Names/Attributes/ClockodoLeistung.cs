// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.Attributes;

/// <summary>
/// Field names of an imported service. Only ClockodoId is primary here; Name is an ordinary field,
/// unlike on the imported customer. The service links both a task and an activity.
/// </summary>
public static class ClockodoLeistung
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

    #region Primary attribute

    /// <summary>
    /// "ClockodoId"
    /// </summary>
    public static string ClockodoId => "ClockodoId";
    #endregion

    #region General

    /// <summary>
    /// "Name"
    /// </summary>
    public static string Name => "Name";
    #endregion

    #region Relationships

    /// <summary>
    /// "Tätigkeit"
    /// </summary>
    public static string Tätigkeit => "Tätigkeit";

    /// <summary>
    /// "Aktivität"
    /// </summary>
    public static string Aktivität => "Aktivität";
    #endregion
}
