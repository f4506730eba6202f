// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.Attributes;

/// <summary>
/// Field names of a work-time model. The model belongs to one employee and is valid from GültigVon
/// to GültigBis. It has weekday target-hour children and fields for weekly hours, working days and
/// annual vacation entitlement. These constants do not state whether GültigBis may be empty or
/// whether the end date is inclusive.
/// </summary>
public static class Arbeitszeitmodell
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
    /// "GültigVon"
    /// </summary>
    public static string GültigVon => "GültigVon";

    /// <summary>
    /// "GültigBis"
    /// </summary>
    public static string GültigBis => "GültigBis";
    #endregion

    #region Relationships

    /// <summary>
    /// "Wochentagssollarbeitsstunden"
    /// </summary>
    public static string Wochentagssollarbeitsstunden => "Wochentagssollarbeitsstunden";
    #endregion

    #region General

    /// <summary>
    /// "Wochensollarbeitsstunden"
    /// </summary>
    public static string Wochensollarbeitsstunden => "Wochensollarbeitsstunden";

    /// <summary>
    /// "Standardjahresurlaubsanspruch"
    /// </summary>
    public static string Standardjahresurlaubsanspruch => "Standardjahresurlaubsanspruch";

    /// <summary>
    /// "AnzahlArbeitstage"
    /// </summary>
    public static string AnzahlArbeitstage => "AnzahlArbeitstage";

    /// <summary>
    /// "VertraglicherJahresurlaubsanspruch"
    /// </summary>
    public static string VertraglicherJahresurlaubsanspruch => "VertraglicherJahresurlaubsanspruch";
    #endregion
}
