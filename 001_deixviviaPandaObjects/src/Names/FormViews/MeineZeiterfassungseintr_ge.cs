// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the captions of the employee's own time entries and of their totals sub-view. The sub-view
/// caption repeats the parent caption before " =&gt; ".
/// </summary>
public static class MeineZeiterfassungseinträge
{
    #region Formview MeineZeiterfassungseinträge_

    /// <summary>
    /// "Meine Zeiterfassungseinträge"
    /// </summary>
    public static string MeineZeiterfassungseinträge_ => "Meine Zeiterfassungseinträge";
    #endregion

    #region Formview MeineZeiterfassungseinträgeSummen

    /// <summary>
    /// "Meine Zeiterfassungseinträge => Summen"
    /// </summary>
    public static string MeineZeiterfassungseinträgeSummen => "Meine Zeiterfassungseinträge => Summen";
    #endregion
}
