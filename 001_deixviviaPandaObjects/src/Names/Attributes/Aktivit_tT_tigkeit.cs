// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.Attributes;

/// <summary>
/// Field names of the link record between an activity and a task. This mirrors the category link
/// record, with Aktivität in place of Aktivitätskategorie.
/// </summary>
public static class AktivitätTätigkeit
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
    /// "Aktivität"
    /// </summary>
    public static string Aktivität => "Aktivität";

    /// <summary>
    /// "Tätigkeit"
    /// </summary>
    public static string Tätigkeit => "Tätigkeit";
    #endregion
}
