// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.Attributes;

/// <summary>
/// Field names of a user-specific configuration. Owner and Mitarbeiter are separate relationships,
/// so one record can point to two different people.
/// </summary>
public static class BenutzerspezifischeKonfiguration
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
    /// "Owner"
    /// </summary>
    public static string Owner => "Owner";

    /// <summary>
    /// "Mitarbeiter"
    /// </summary>
    public static string Mitarbeiter => "Mitarbeiter";
    #endregion
}
