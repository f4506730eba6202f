namespace de.ixvivia.Panda.Objects.Names.FormViews
{
    /// <summary>
    /// The underscore suffix is needed because the class has the same name.
    /// </summary>
    public static class Aktivitätskategorie
    {
        #region Aktivitätskategorie

        /// <summary>
        /// Parameter: IAktivitätskategorieView
        /// </summary>
        public static string Aktivitätskategorie_
        {
            get
            {
                return "Aktivitätskategorie"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        #endregion Aktivitätskategorie
    }
}
