// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the employee stopwatch form. The bracketed role prefix belongs to the
/// value.
/// </summary>
public static class Stoppuhr
{
    #region Formview MitarbeiterStoppuhr

    /// <summary>
    /// "[Mitarbeiter] Stoppuhr"
    /// </summary>
    public static string MitarbeiterStoppuhr => "[Mitarbeiter] Stoppuhr";
    #endregion
}
