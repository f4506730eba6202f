// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the core privilege administration form. Unlike most administration captions
/// here, the value has no role prefix.
/// </summary>
public static class VerwaltungVonBerechtigungenCore
{
    #region Formview VerwaltungVonBerechtigungenCoreAdministrationOfPrivileges

    /// <summary>
    /// "Verwaltung von Berechtigungen (Core) => administration of privileges"
    /// </summary>
    public static string VerwaltungVonBerechtigungenCoreAdministrationOfPrivileges => "Verwaltung von Berechtigungen (Core) => administration of privileges";
    #endregion
}
