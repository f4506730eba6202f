// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the core privilege form. The word "Berechtigung" appears twice in the
/// value, once on each side of " =&gt; ".
/// </summary>
public static class Privilege
{
    #region Formview BerechtigungCoreBerechtigung

    /// <summary>
    /// "Berechtigung (Core) => Berechtigung"
    /// </summary>
    public static string BerechtigungCoreBerechtigung => "Berechtigung (Core) => Berechtigung";
    #endregion
}
