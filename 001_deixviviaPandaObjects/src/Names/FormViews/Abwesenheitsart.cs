namespace de.ixvivia.Panda.Objects.Names.FormViews
{
    /// <summary>
    /// Form view name for absence types.
    /// </summary>
    public static class Abwesenheitsart
    {
        #region Abwesenheitsart

        /// <summary>
        /// Parameter: IAbwesenheitsartView
        /// </summary>
        public static string VerwaltungAbwesenheitsart
        {
            get
            {
                return "[Verwaltung] Abwesenheitsart"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        #endregion Abwesenheitsart
    }
}
