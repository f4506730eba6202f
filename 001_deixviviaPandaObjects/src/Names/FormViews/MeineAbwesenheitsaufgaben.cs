// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// The member carries a trailing underscore because C# forbids a member named like its enclosing
/// class.
/// </summary>
public static class MeineAbwesenheitsaufgaben
{
    #region Formview MeineAbwesenheitsaufgaben_

    /// <summary>
    /// "Meine Abwesenheitsaufgaben"
    /// </summary>
    public static string MeineAbwesenheitsaufgaben_ => "Meine Abwesenheitsaufgaben";
    #endregion
}
