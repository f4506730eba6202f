// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the personnel form for yearly absences. This value differs from the
/// "[Verwaltung]" caption of the same subject.
/// </summary>
public static class VerwaltungVonJahresmitarbeiterabwesenheiten
{
    #region Formview PersonalVerwaltungVonJahresmitarbeiterabwesenheiten

    /// <summary>
    /// "[Personal] Verwaltung von Jahresmitarbeiterabwesenheiten"
    /// </summary>
    public static string PersonalVerwaltungVonJahresmitarbeiterabwesenheiten => "[Personal] Verwaltung von Jahresmitarbeiterabwesenheiten";
    #endregion
}
