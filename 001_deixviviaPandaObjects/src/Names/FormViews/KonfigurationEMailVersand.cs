// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the administrator form for e-mail sending configuration. The member name
/// spells the role out in full, while the region label keeps the short form.
/// </summary>
public static class KonfigurationEMailVersand
{
    #region Formview AdminKonfigurationEMailVersand

    /// <summary>
    /// "[Administrator] Konfiguration E-Mail-Versand"
    /// </summary>
    public static string AdministratorKonfigurationEMailVersand => "[Administrator] Konfiguration E-Mail-Versand";
    #endregion
}
