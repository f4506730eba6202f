// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.Attributes;

/// <summary>
/// Field names of the link record between an activity category and a task. Each row holds exactly
/// these two relationships plus the shared fields.
/// </summary>
public static class AktivitätskategorieTätigkeit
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
    /// "Aktivitätskategorie"
    /// </summary>
    public static string Aktivitätskategorie => "Aktivitätskategorie";

    /// <summary>
    /// "Tätigkeit"
    /// </summary>
    public static string Tätigkeit => "Tätigkeit";
    #endregion
}
