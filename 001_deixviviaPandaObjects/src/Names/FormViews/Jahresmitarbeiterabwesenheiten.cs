// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Groups two form view names as get-only string properties, "[Verwaltung]
/// Jahresmitarbeiterabwesenheiten" and "Jahresmitarbeiterabwesenheiten =&gt; Nebenrechnung
/// Urlaubsanspruch". Each getter returns its literal unchanged, so the bracketed prefix and the "
/// =&gt; " separator are part of the exact value rather than formatting added later.
/// </summary>
public static class Jahresmitarbeiterabwesenheiten
{
    #region Formview VerwaltungJahresmitarbeiterabwesenheiten

    /// <summary>
    /// "[Verwaltung] Jahresmitarbeiterabwesenheiten"
    /// </summary>
    public static string VerwaltungJahresmitarbeiterabwesenheiten => "[Verwaltung] Jahresmitarbeiterabwesenheiten";
    #endregion

    #region Formview JahresmitarbeiterabwesenheitenNebenrechnungUrlaubsanspruch

    /// <summary>
    /// "Jahresmitarbeiterabwesenheiten => Nebenrechnung Urlaubsanspruch"
    /// </summary>
    public static string JahresmitarbeiterabwesenheitenNebenrechnungUrlaubsanspruch => "Jahresmitarbeiterabwesenheiten => Nebenrechnung Urlaubsanspruch";
    #endregion
}
