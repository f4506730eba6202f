// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Supplies the form view name "Datenmigrationsaufgabe" through a get-only property that returns
/// the same string literal on every read.
/// </summary>
public static class DataMigrationTask
{
    #region Formview DataMigrationTask_

    /// <summary>
    /// "Datenmigrationsaufgabe"
    /// </summary>
    public static string Datenmigrationsaufgabe => "Datenmigrationsaufgabe";
    #endregion
}
