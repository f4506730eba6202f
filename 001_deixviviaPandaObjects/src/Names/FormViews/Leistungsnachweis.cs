// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds two form view names that both begin with "[Clockodo-Datenimport]", the second adding "
/// =&gt; Kopf". This class shares its name with the one in the DocumentTemplates namespace, so code
/// that imports both namespaces must qualify which Leistungsnachweis it means.
/// </summary>
public static class Leistungsnachweis
{
    #region Formview ClockodoDatenimport_Leistungsnachweis

    /// <summary>
    /// "[Clockodo-Datenimport] Leistungsnachweis"
    /// </summary>
    public static string _ClockodoDatenimport_Leistungsnachweis => "[Clockodo-Datenimport] Leistungsnachweis";
    #endregion

    #region Formview ClockodoDatenimport_LeistungsnachweisKopf

    /// <summary>
    /// "[Clockodo-Datenimport] Leistungsnachweis => Kopf"
    /// </summary>
    public static string _ClockodoDatenimport_LeistungsnachweisKopf => "[Clockodo-Datenimport] Leistungsnachweis => Kopf";
    #endregion
}
