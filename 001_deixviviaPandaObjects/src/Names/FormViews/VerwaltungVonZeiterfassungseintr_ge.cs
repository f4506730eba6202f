// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the department-head time-entry form and of three sub-views: filter, hit
/// list and totals. The sub-view values start with "Verwaltung von Zeiterfassungseinträge =&gt; "
/// and have no role prefix, so they do not begin with the parent caption.
/// </summary>
public static class VerwaltungVonZeiterfassungseinträge
{
    #region Formview AbteilungsleitungVerwaltungVonZeiterfassungseinträge

    /// <summary>
    /// "[Abteilungsleitung] Verwaltung von Zeiterfassungseinträge"
    /// </summary>
    public static string AbteilungsleitungVerwaltungVonZeiterfassungseinträge => "[Abteilungsleitung] Verwaltung von Zeiterfassungseinträge";
    #endregion

    #region Formview VerwaltungVonZeiterfassungseinträgeFilter

    /// <summary>
    /// "Verwaltung von Zeiterfassungseinträge => Filter"
    /// </summary>
    public static string VerwaltungVonZeiterfassungseinträgeFilter => "Verwaltung von Zeiterfassungseinträge => Filter";
    #endregion

    #region Formview VerwaltungVonZeiterfassungseinträgeTrefferliste

    /// <summary>
    /// "Verwaltung von Zeiterfassungseinträge => Trefferliste"
    /// </summary>
    public static string VerwaltungVonZeiterfassungseinträgeTrefferliste => "Verwaltung von Zeiterfassungseinträge => Trefferliste";
    #endregion

    #region Formview VerwaltungVonZeiterfassungseinträgeSummen

    /// <summary>
    /// "Verwaltung von Zeiterfassungseinträge => Summen"
    /// </summary>
    public static string VerwaltungVonZeiterfassungseinträgeSummen => "Verwaltung von Zeiterfassungseinträge => Summen";
    #endregion
}
