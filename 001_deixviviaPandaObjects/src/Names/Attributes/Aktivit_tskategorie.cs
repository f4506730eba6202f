// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.Attributes;

/// <summary>
/// Field names of an activity category. Bezeichnung is the primary attribute. ErlaubteTätigkeiten
/// has the same value as the field of that name on the activity class.
/// </summary>
public static class Aktivitätskategorie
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
    /// "Bezeichnung"
    /// </summary>
    public static string Bezeichnung => "Bezeichnung";
    #endregion

    #region Relationships

    /// <summary>
    /// "ErlaubteTätigkeiten"
    /// </summary>
    public static string ErlaubteTätigkeiten => "ErlaubteTätigkeiten";
    #endregion
}
