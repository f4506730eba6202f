// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// The member carries a trailing underscore because C# forbids a member named like its enclosing
/// class.
/// </summary>
public static class Mitarbeiterverweis
{
    #region Formview Mitarbeiterverweis_

    /// <summary>
    /// "Mitarbeiterverweis"
    /// </summary>
    public static string Mitarbeiterverweis_ => "Mitarbeiterverweis";
    #endregion
}
