// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Collects two form view names, one prefixed "[Clockodo-Datenimport]" and one written as
/// "Zeiterfassungseintrag =&gt; In Meine Zeiterfassungseinträge". Both are get-only properties that
/// return literals, so each read yields the identical string, and editing a literal changes the
/// name for every reader of that property.
/// </summary>
public static class Zeiterfassungseintrag
{
    #region Formview ClockodoDatenimport_Zeiterfassungseintrag

    /// <summary>
    /// "[Clockodo-Datenimport] Zeiterfassungseintrag"
    /// </summary>
    public static string _ClockodoDatenimport_Zeiterfassungseintrag => "[Clockodo-Datenimport] Zeiterfassungseintrag";
    #endregion

    #region Formview ZeiterfassungseintragInMeineZeiterfassungseinträge

    /// <summary>
    /// "Zeiterfassungseintrag => In Meine Zeiterfassungseinträge"
    /// </summary>
    public static string ZeiterfassungseintragInMeineZeiterfassungseinträge => "Zeiterfassungseintrag => In Meine Zeiterfassungseinträge";
    #endregion
}
