// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the administrator mailbox form. The value includes the bracketed role
/// prefix and the hyphens exactly as written.
/// </summary>
public static class EMailPostfach
{
    #region Formview AdminEMailPostfach

    /// <summary>
    /// "[Administrator] E-Mail-Postfach"
    /// </summary>
    public static string AdministratorEMailPostfach => "[Administrator] E-Mail-Postfach";
    #endregion
}
