// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// The member carries a trailing underscore because C# forbids a member named like its enclosing
/// class.
/// </summary>
public static class Feiertag
{
    #region Formview Feiertag_

    /// <summary>
    /// "Feiertag"
    /// </summary>
    public static string Feiertag_ => "Feiertag";
    #endregion
}
