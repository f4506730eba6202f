namespace de.ixvivia.Panda.Objects.Names.FormViews
{
    /// <summary>
    /// Form view names for Abteilung.
    /// </summary>
    public static class Abteilung
    {
        #region Abteilung

        /// <summary>
        /// Parameter: IAbteilungView
        /// </summary>
        public static string VerwaltungAbteilung
        {
            get
            {
                // Bracketed prefixes are part of the stored view name.
                return "[Verwaltung] Abteilung"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        #endregion Abteilung
    }
}
