// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.Attributes;

/// <summary>
/// Field names of an imported employee. ClockodoId and Name are both primary. Mitarbeiter links the
/// record to an employee in this application.
/// </summary>
public static class ClockodoMitarbeiter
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

    /// <summary>
    /// "Name"
    /// </summary>
    public static string Name => "Name";
    #endregion

    #region Relationships

    /// <summary>
    /// "Mitarbeiter"
    /// </summary>
    public static string Mitarbeiter => "Mitarbeiter";
    #endregion
}
