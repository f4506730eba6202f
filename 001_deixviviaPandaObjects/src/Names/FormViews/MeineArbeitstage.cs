// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the employee's own workdays form. The bracketed role prefix belongs to the
/// value.
/// </summary>
public static class MeineArbeitstage
{
    #region Formview MitarbeiterMeineArbeitstage

    /// <summary>
    /// "[Mitarbeiter] Meine Arbeitstage"
    /// </summary>
    public static string MitarbeiterMeineArbeitstage => "[Mitarbeiter] Meine Arbeitstage";
    #endregion
}
