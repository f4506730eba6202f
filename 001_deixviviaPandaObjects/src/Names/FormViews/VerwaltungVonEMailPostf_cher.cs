// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the administrator mailbox list form. The umlaut and the hyphens are part of
/// the value.
/// </summary>
public static class VerwaltungVonEMailPostfächer
{
    #region Formview AdministratorVerwaltungVonEMailPostfächer

    /// <summary>
    /// "[Administrator] Verwaltung von E-Mail-Postfächer"
    /// </summary>
    public static string AdministratorVerwaltungVonEMailPostfächer => "[Administrator] Verwaltung von E-Mail-Postfächer";
    #endregion
}
