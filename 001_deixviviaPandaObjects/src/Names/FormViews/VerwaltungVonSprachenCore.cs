// auto generated at 09.01.2026 16:30:44

namespace de.ixvivia.Panda.Objects.Names.FormViews;

/// <summary>
/// Holds the caption of the core language administration form. "Verwaltung von Sprachen" appears on
/// both sides of " =&gt; ".
/// </summary>
public static class VerwaltungVonSprachenCore
{
    #region Formview VerwaltungVonSprachenCoreVerwaltungVonSprachen

    /// <summary>
    /// "Verwaltung von Sprachen (Core) => Verwaltung von Sprachen"
    /// </summary>
    public static string VerwaltungVonSprachenCoreVerwaltungVonSprachen => "Verwaltung von Sprachen (Core) => Verwaltung von Sprachen";
    #endregion
}
