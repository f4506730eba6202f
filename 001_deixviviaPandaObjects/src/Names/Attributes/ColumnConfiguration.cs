// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.Attributes;

/// <summary>
/// Field names of a column configuration. UserLoid and TableLoid are listed as relationships, and
/// so are UserName, EntityNameOfTableView and TableViewName. Fieldname and Width are the stored
/// settings. Fieldname keeps a lowercase "n", so matching must use this exact spelling.
/// </summary>
public static class ColumnConfiguration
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
    /// "UserLoid"
    /// </summary>
    public static string UserLoid => "UserLoid";

    /// <summary>
    /// "TableLoid"
    /// </summary>
    public static string TableLoid => "TableLoid";
    #endregion

    #region General

    /// <summary>
    /// "Fieldname"
    /// </summary>
    public static string Fieldname => "Fieldname";

    /// <summary>
    /// "Width"
    /// </summary>
    public static string Width => "Width";
    #endregion

    #region Relationships

    /// <summary>
    /// "UserName"
    /// </summary>
    public static string UserName => "UserName";

    /// <summary>
    /// "EntityNameOfTableView"
    /// </summary>
    public static string EntityNameOfTableView => "EntityNameOfTableView";

    /// <summary>
    /// "TableViewName"
    /// </summary>
    public static string TableViewName => "TableViewName";
    #endregion
}
