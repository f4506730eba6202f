// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the administrator column-configuration form. The value mixes German and
/// English around " =&gt; ", and the member name spells out "Administrator" where the region label
/// uses "Admin".
/// </summary>
public static class VerwaltungVonSpaltenkonfigurationen
{
    #region Formview AdminVerwaltungVonSpaltenkonfigurationenAdministrationOfColumnConfiguration

    /// <summary>
    /// "[Administrator] Verwaltung von Spaltenkonfigurationen => administration of column configuration"
    /// </summary>
    public static string AdministratorVerwaltungVonSpaltenkonfigurationenAdministrationOfColumnConfiguration => "[Administrator] Verwaltung von Spaltenkonfigurationen => administration of column configuration";
    #endregion
}
