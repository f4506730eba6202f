// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the personnel employee form and of six sub-views: work-time models,
/// workdays, vacation adjustments, hour adjustments, statistics and details. Each sub-view value is
/// "Mitarbeiter =&gt; " followed by its own part, so renaming the parent text alone leaves the
/// sub-view values unchanged.
/// </summary>
public static class Mitarbeiter
{
    #region Formview PersonalMitarbeiter

    /// <summary>
    /// "[Personal] Mitarbeiter"
    /// </summary>
    public static string PersonalMitarbeiter => "[Personal] Mitarbeiter";
    #endregion

    #region Formview MitarbeiterArbeitszeitmodelle

    /// <summary>
    /// "Mitarbeiter => Arbeitszeitmodelle"
    /// </summary>
    public static string MitarbeiterArbeitszeitmodelle => "Mitarbeiter => Arbeitszeitmodelle";
    #endregion

    #region Formview MitarbeiterArbeitstage

    /// <summary>
    /// "Mitarbeiter => Arbeitstage"
    /// </summary>
    public static string MitarbeiterArbeitstage => "Mitarbeiter => Arbeitstage";
    #endregion

    #region Formview MitarbeiterUrlaubsanpassungen

    /// <summary>
    /// "Mitarbeiter => Urlaubsanpassungen"
    /// </summary>
    public static string MitarbeiterUrlaubsanpassungen => "Mitarbeiter => Urlaubsanpassungen";
    #endregion

    #region Formview MitarbeiterStundenanpassungen

    /// <summary>
    /// "Mitarbeiter => Stundenanpassungen"
    /// </summary>
    public static string MitarbeiterStundenanpassungen => "Mitarbeiter => Stundenanpassungen";
    #endregion

    #region Formview MitarbeiterStatistik

    /// <summary>
    /// "Mitarbeiter => Statistik"
    /// </summary>
    public static string MitarbeiterStatistik => "Mitarbeiter => Statistik";
    #endregion

    #region Formview MitarbeiterDetails

    /// <summary>
    /// "Mitarbeiter => Details"
    /// </summary>
    public static string MitarbeiterDetails => "Mitarbeiter => Details";
    #endregion
}
