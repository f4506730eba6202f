// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.Attributes;

/// <summary>
/// Field names of an absence kind. Typ is listed as a relationship. KeinSollstundenausgleich is an
/// ordinary field.
/// </summary>
public static class Abwesenheitsart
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
    /// "Typ"
    /// </summary>
    public static string Typ => "Typ";
    #endregion

    #region General

    /// <summary>
    /// "Bezeichnung"
    /// </summary>
    public static string Bezeichnung => "Bezeichnung";

    /// <summary>
    /// "KeinSollstundenausgleich"
    /// </summary>
    public static string KeinSollstundenausgleich => "KeinSollstundenausgleich";
    #endregion
}
