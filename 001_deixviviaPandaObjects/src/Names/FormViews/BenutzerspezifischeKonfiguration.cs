/*
 * Exposes one form-view name through a static property whose getter returns a fixed literal.
 */
namespace de.ixvivia.Panda.Objects.Names.FormViews
{
    public static class BenutzerspezifischeKonfiguration
    {
        #region BenutzerspezifischeKonfiguration

        /// <summary>
        /// Parameter: IBenutzerspezifischeKonfigurationView
        /// </summary>
        public static string MitarbeiterBenutzerspezifischeKonfiguration
        {
            get
            {
                // The spaces and the bracketed prefix are part of the text, and matching is exact.
                return "[Mitarbeiter] Benutzerspezifische Konfiguration";
            }
        }
        #endregion BenutzerspezifischeKonfiguration
    }
}
