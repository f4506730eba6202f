// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the department-head form for proof-of-work records. This is a separate name
/// from the document template of the same subject.
/// </summary>
public static class VerwaltungVonLeistungsnachweise
{
    #region Formview AbteilungsleitungVerwaltungVonLeistungsnachweise

    /// <summary>
    /// "[Abteilungsleitung] Verwaltung von Leistungsnachweise"
    /// </summary>
    public static string AbteilungsleitungVerwaltungVonLeistungsnachweise => "[Abteilungsleitung] Verwaltung von Leistungsnachweise";
    #endregion
}
