namespace de.ixvivia.Panda.Objects.Names.FormViews
{
    /// <summary>
    /// Form view names for absences; each string selects a stored view of IAbwesenheitView.
    /// </summary>
    public static class Abwesenheit
    {
        #region Abwesenheit

        /// <summary>
        /// Parameter: IAbwesenheitView
        /// </summary>
        public static string VerwaltungAbwesenheitAdmin
        {
            get
            {
                // The arrow " => " with surrounding spaces is part of the stored name and must be
                // reproduced exactly.
                return "[Verwaltung] Abwesenheit => Admin"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        /// <summary>
        /// Parameter: IAbwesenheitView
        /// </summary>
        public static string AbwesenheitBeantragen
        {
            get
            {
                return "Abwesenheit => Beantragen"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        /// <summary>
        /// Parameter: IAbwesenheitView
        /// </summary>
        public static string AbwesenheitAntragZurücknehmen
        {
            get
            {
                return "Abwesenheit => Antrag zurücknehmen"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        /// <summary>
        /// Parameter: IAbwesenheitView
        /// </summary>
        public static string AbwesenheitKeineAktionen
        {
            get
            {
                return "Abwesenheit => Keine Aktionen"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        /// <summary>
        /// Parameter: IAbwesenheitView
        /// </summary>
        public static string AbwesenheitSollstunden
        {
            get
            {
                return "Abwesenheit => Sollstunden"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        /// <summary>
        /// Parameter: IAbwesenheitView
        /// </summary>
        public static string AbwesenheitTage
        {
            get
            {
                return "Abwesenheit => Tage"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }

        /// <summary>
        /// Parameter: IAbwesenheitView
        /// </summary>
        public static string PersonalAbwesenheitNurAnzeige
        {
            get
            {
                // Unlike its neighbours this line carries no database comment, but it is still a
                // view name string and the spacing and brackets stay as written.
                return "[Personal] Abwesenheit => Nur Anzeige";
            }
        }
        /// <summary>
        /// Parameter: IAbwesenheitView
        /// </summary>
        public static string AbwesenheitGenehmigenOderAblehnen
        {
            get
            {
                return "Abwesenheit => Genehmigen oder Ablehnen"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        #endregion Abwesenheit
    }
}
