// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Provides the form view name "[Administrator] Datenmigrationsaufgabenausführung"; the identifier
/// drops the brackets and the space, but the returned value keeps them verbatim.
/// </summary>
public static class DataMigrationTaskExecution
{
    #region Formview AdminDatenmigrationsaufgabenausführung

    /// <summary>
    /// "[Administrator] Datenmigrationsaufgabenausführung"
    /// </summary>
    public static string AdministratorDatenmigrationsaufgabenausführung => "[Administrator] Datenmigrationsaufgabenausführung";
    #endregion
}
