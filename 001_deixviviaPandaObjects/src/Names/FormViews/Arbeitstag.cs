namespace de.ixvivia.Panda.Objects.Names.FormViews
{
    /// <summary>
    /// Form view names for working days; each one must match its stored name.
    /// </summary>
    public static class Arbeitstag
    {
        #region Arbeitstag

        /// <summary>
        /// Parameter: IArbeitstagView
        /// </summary>
        public static string Arbeitstag_
        {
            get
            {
                return "Arbeitstag"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        /// <summary>
        /// Parameter: IArbeitstagView
        /// </summary>
        public static string ArbeitstagArbeitstagInMitarbeiter
        {
            get
            {
                // The part after the arrow names the context the view is shown in.
                return "Arbeitstag => Arbeitstag in Mitarbeiter"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        /// <summary>
        /// Parameter: IArbeitstagView
        /// </summary>
        public static string ArbeitstagPersönlicherArbeitstag
        {
            get
            {
                return "Arbeitstag => Persönlicher Arbeitstag"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        #endregion Arbeitstag
    }
}
