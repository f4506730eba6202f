// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the employee's own absences form. The bracketed role prefix belongs to the
/// value.
/// </summary>
public static class MeineAbwesenheiten
{
    #region Formview MitarbeiterMeineAbwesenheiten

    /// <summary>
    /// "[Mitarbeiter] Meine Abwesenheiten"
    /// </summary>
    public static string MitarbeiterMeineAbwesenheiten => "[Mitarbeiter] Meine Abwesenheiten";
    #endregion
}
