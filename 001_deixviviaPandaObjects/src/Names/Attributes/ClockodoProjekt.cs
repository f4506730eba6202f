// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.Attributes;

/// <summary>
/// Field names of an imported project. Organisation and Aktivität are each paired with a plural
/// "Mögliche" relationship of the same kind. Only ClockodoId is primary.
/// </summary>
public static class ClockodoProjekt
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
    /// "MöglicheOrganisationen"
    /// </summary>
    public static string MöglicheOrganisationen => "MöglicheOrganisationen";

    /// <summary>
    /// "Organisation"
    /// </summary>
    public static string Organisation => "Organisation";

    /// <summary>
    /// "MöglicheAktivitäten"
    /// </summary>
    public static string MöglicheAktivitäten => "MöglicheAktivitäten";

    /// <summary>
    /// "Aktivität"
    /// </summary>
    public static string Aktivität => "Aktivität";
    #endregion
}
