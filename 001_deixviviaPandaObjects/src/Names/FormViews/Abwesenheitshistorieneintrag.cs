namespace de.ixvivia.Panda.Objects.Names.FormViews
{
    /// <summary>
    /// Form view name for absence history entries; the prefix belongs to the stored name.
    /// </summary>
    public static class Abwesenheitshistorieneintrag
    {
        #region Abwesenheitshistorieneintrag

        /// <summary>
        /// Parameter: IAbwesenheitshistorieneintragView
        /// </summary>
        public static string VerwaltungAbwesenheitshistorieneintrag
        {
            get
            {
                return "[Verwaltung] Abwesenheitshistorieneintrag"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        #endregion Abwesenheitshistorieneintrag
    }
}
