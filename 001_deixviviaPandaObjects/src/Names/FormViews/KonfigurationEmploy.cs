// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the personnel configuration form. The word "Employ" is part of the literal
/// and is kept exactly as written.
/// </summary>
public static class KonfigurationEmploy
{
    #region Formview PersonalKonfigurationEmploy

    /// <summary>
    /// "[Personal] Konfiguration Employ"
    /// </summary>
    public static string PersonalKonfigurationEmploy => "[Personal] Konfiguration Employ";
    #endregion
}
