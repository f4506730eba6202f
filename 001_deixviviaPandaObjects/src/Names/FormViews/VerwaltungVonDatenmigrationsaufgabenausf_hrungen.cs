// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Returns the form view name "[Administrator] Verwaltung von Datenmigrationsaufgabenausführungen";
/// the identifier joins the words without brackets or spaces while the value keeps them, so
/// renaming the property leaves the returned name unchanged.
/// </summary>
public static class VerwaltungVonDatenmigrationsaufgabenausführungen
{
    #region Formview AdministratorVerwaltungVonDatenmigrationsaufgabenausführungen

    /// <summary>
    /// "[Administrator] Verwaltung von Datenmigrationsaufgabenausführungen"
    /// </summary>
    public static string AdministratorVerwaltungVonDatenmigrationsaufgabenausführungen => "[Administrator] Verwaltung von Datenmigrationsaufgabenausführungen";
    #endregion
}
