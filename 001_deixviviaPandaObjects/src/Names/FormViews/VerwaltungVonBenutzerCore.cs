// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the core user administration form. The value carries both German and
/// English text, split by " =&gt; ".
/// </summary>
public static class VerwaltungVonBenutzerCore
{
    #region Formview AdministratorVerwaltungVonBenutzerCoreAdministrationOfUsers

    /// <summary>
    /// "[Administrator] Verwaltung von Benutzer (Core) => administration of users"
    /// </summary>
    public static string AdministratorVerwaltungVonBenutzerCoreAdministrationOfUsers => "[Administrator] Verwaltung von Benutzer (Core) => administration of users";
    #endregion
}
