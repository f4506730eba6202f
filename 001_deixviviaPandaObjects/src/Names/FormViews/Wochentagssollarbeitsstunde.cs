// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the form view name "[Verwaltung] Wochentagssollarbeitsstunde"; the get-only property has
/// no setter and returns the same literal each time, so the value cannot be changed at run time.
/// </summary>
public static class Wochentagssollarbeitsstunde
{
    #region Formview VerwaltungWochentagssollarbeitsstunde

    /// <summary>
    /// "[Verwaltung] Wochentagssollarbeitsstunde"
    /// </summary>
    public static string VerwaltungWochentagssollarbeitsstunde => "[Verwaltung] Wochentagssollarbeitsstunde";
    #endregion
}
