// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the employee's own tasks form. The bracketed role prefix belongs to the
/// value.
/// </summary>
public static class MeineAufgaben
{
    #region Formview MitarbeiterMeineAufgaben

    /// <summary>
    /// "[Mitarbeiter] Meine Aufgaben"
    /// </summary>
    public static string MitarbeiterMeineAufgaben => "[Mitarbeiter] Meine Aufgaben";
    #endregion
}
