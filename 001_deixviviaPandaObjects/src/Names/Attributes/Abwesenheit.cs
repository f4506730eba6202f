// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.Attributes;

/// <summary>
/// Field names of an absence record. The date and time parts are listed after the combined Von and
/// Bis fields. Their display names reverse the word order, for example "VonDatum" is shown as
/// "DatumVon". The region labels "General" and "Relationships" appear more than once, so the
/// regions do not group all fields of one kind. The count and effective fields only name values;
/// these constants say nothing about how those values are computed.
/// </summary>
public static class Abwesenheit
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

    #region Date/time

    /// <summary>
    /// "Von"
    /// </summary>
    public static string Von => "Von";

    /// <summary>
    /// "VonDatum", displayed name is "DatumVon"
    /// </summary>
    public static string VonDatum => "VonDatum";

    /// <summary>
    /// "VonUhrzeit", displayed name is "UhrzeitVon"
    /// </summary>
    public static string VonUhrzeit => "VonUhrzeit";

    /// <summary>
    /// "Bis"
    /// </summary>
    public static string Bis => "Bis";

    /// <summary>
    /// "BisDatum", displayed name is "DatumBis"
    /// </summary>
    public static string BisDatum => "BisDatum";

    /// <summary>
    /// "BisUhrzeit", displayed name is "UhrzeitBis"
    /// </summary>
    public static string BisUhrzeit => "BisUhrzeit";
    #endregion

    #region General

    /// <summary>
    /// "Begründung"
    /// </summary>
    public static string Begründung => "Begründung";

    /// <summary>
    /// "AnzahlKalendertage"
    /// </summary>
    public static string AnzahlKalendertage => "AnzahlKalendertage";

    /// <summary>
    /// "AnzahlFeiertage"
    /// </summary>
    public static string AnzahlFeiertage => "AnzahlFeiertage";

    /// <summary>
    /// "AnzahlBetroffenerArbeitstage"
    /// </summary>
    public static string AnzahlBetroffenerArbeitstage => "AnzahlBetroffenerArbeitstage";

    /// <summary>
    /// "AnzahlBetroffenerSollstunden"
    /// </summary>
    public static string AnzahlBetroffenerSollstunden => "AnzahlBetroffenerSollstunden";

    /// <summary>
    /// "AnzahlEffektiverSollstundenAndererAbwesenheiten"
    /// </summary>
    public static string AnzahlEffektiverSollstundenAndererAbwesenheiten => "AnzahlEffektiverSollstundenAndererAbwesenheiten";

    /// <summary>
    /// "EffektiveAnzahlSollstunden"
    /// </summary>
    public static string EffektiveAnzahlSollstunden => "EffektiveAnzahlSollstunden";

    /// <summary>
    /// "EffektiveArbeitstage"
    /// </summary>
    public static string EffektiveArbeitstage => "EffektiveArbeitstage";

    /// <summary>
    /// "Anzeige"
    /// </summary>
    public static string Anzeige => "Anzeige";
    #endregion

    #region Relationships

    /// <summary>
    /// "Art"
    /// </summary>
    public static string Art => "Art";

    /// <summary>
    /// "Historieneinträge"
    /// </summary>
    public static string Historieneinträge => "Historieneinträge";

    /// <summary>
    /// "Status"
    /// </summary>
    public static string Status => "Status";
    #endregion

    #region General

    /// <summary>
    /// "Anhang"
    /// </summary>
    public static string Anhang => "Anhang";
    #endregion
}
