// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.Attributes;

/// <summary>
/// Field names of an activity. Anzeige is the primary attribute, not Bezeichnung. The hour,
/// percentage and EUR fields only name values; these constants do not define how they relate.
/// Regions repeat, so fields of one kind are spread over several regions. NichtFakturierteStunden
/// sits under Relationships even though its name reads like a number.
/// </summary>
public static class Aktivität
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
    /// "Anzeige"
    /// </summary>
    public static string Anzeige => "Anzeige";
    #endregion

    #region Relationships

    /// <summary>
    /// "Kategorie"
    /// </summary>
    public static string Kategorie => "Kategorie";

    /// <summary>
    /// "Organisation"
    /// </summary>
    public static string Organisation => "Organisation";
    #endregion

    #region General

    /// <summary>
    /// "VorgeschlageneBezeichnungen"
    /// </summary>
    public static string VorgeschlageneBezeichnungen => "VorgeschlageneBezeichnungen";

    /// <summary>
    /// "Bezeichnung"
    /// </summary>
    public static string Bezeichnung => "Bezeichnung";

    /// <summary>
    /// "BudgetInStunden"
    /// </summary>
    public static string BudgetInStunden => "BudgetInStunden";

    /// <summary>
    /// "GebuchteStunden"
    /// </summary>
    public static string GebuchteStunden => "GebuchteStunden";

    /// <summary>
    /// "GebuchteStundenInProzent"
    /// </summary>
    public static string GebuchteStundenInProzent => "GebuchteStundenInProzent";

    /// <summary>
    /// "ÜbrigeStunden"
    /// </summary>
    public static string ÜbrigeStunden => "ÜbrigeStunden";

    /// <summary>
    /// "ÜbrigeStundenInProzent"
    /// </summary>
    public static string ÜbrigeStundenInProzent => "ÜbrigeStundenInProzent";

    /// <summary>
    /// "Aktiv"
    /// </summary>
    public static string Aktiv => "Aktiv";

    /// <summary>
    /// "Vordergrundfarbe"
    /// </summary>
    public static string Vordergrundfarbe => "Vordergrundfarbe";

    /// <summary>
    /// "Hintergrundfarbe"
    /// </summary>
    public static string Hintergrundfarbe => "Hintergrundfarbe";
    #endregion

    #region Relationships

    /// <summary>
    /// "ErlaubteTätigkeiten"
    /// </summary>
    public static string ErlaubteTätigkeiten => "ErlaubteTätigkeiten";
    #endregion

    #region General

    /// <summary>
    /// "Abgeschlossen"
    /// </summary>
    public static string Abgeschlossen => "Abgeschlossen";

    /// <summary>
    /// "Fakturierbar"
    /// </summary>
    public static string Fakturierbar => "Fakturierbar";
    #endregion

    #region Relationships

    /// <summary>
    /// "Zeiterfassungseinträge"
    /// </summary>
    public static string Zeiterfassungseinträge => "Zeiterfassungseinträge";

    /// <summary>
    /// "Leistungsnachweise"
    /// </summary>
    public static string Leistungsnachweise => "Leistungsnachweise";

    /// <summary>
    /// "NichtFakturierteStunden"
    /// </summary>
    public static string NichtFakturierteStunden => "NichtFakturierteStunden";

    /// <summary>
    /// "Mitarbeiterstunden"
    /// </summary>
    public static string Mitarbeiterstunden => "Mitarbeiterstunden";

    /// <summary>
    /// "Tätigkeitsstunden"
    /// </summary>
    public static string Tätigkeitsstunden => "Tätigkeitsstunden";
    #endregion

    #region General

    /// <summary>
    /// "AbweichenderStundensatzInEUR"
    /// </summary>
    public static string AbweichenderStundensatzInEUR => "AbweichenderStundensatzInEUR";

    /// <summary>
    /// "EffektiverStundensatzInEUR"
    /// </summary>
    public static string EffektiverStundensatzInEUR => "EffektiverStundensatzInEUR";

    /// <summary>
    /// "WertInEUR"
    /// </summary>
    public static string WertInEUR => "WertInEUR";
    #endregion
}
