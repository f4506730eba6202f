// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the core user form for administrators. The word "Benutzer" appears twice in
/// the value, once on each side of " =&gt; ".
/// </summary>
public static class User
{
    #region Formview AdministratorBenutzerCoreBenutzer

    /// <summary>
    /// "[Administrator] Benutzer (Core) => Benutzer"
    /// </summary>
    public static string AdministratorBenutzerCoreBenutzer => "[Administrator] Benutzer (Core) => Benutzer";
    #endregion
}
