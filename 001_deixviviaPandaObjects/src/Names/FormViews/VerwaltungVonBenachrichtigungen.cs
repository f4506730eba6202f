// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the administrator form for managing notifications. The bracketed role
/// prefix belongs to the value.
/// </summary>
public static class VerwaltungVonBenachrichtigungen
{
    #region Formview AdministratorVerwaltungVonBenachrichtigungen

    /// <summary>
    /// "[Administrator] Verwaltung von Benachrichtigungen"
    /// </summary>
    public static string AdministratorVerwaltungVonBenachrichtigungen => "[Administrator] Verwaltung von Benachrichtigungen";
    #endregion
}
