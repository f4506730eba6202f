namespace de.ixvivia.Panda.Objects.Names.FormViews
{
    /// <summary>
    /// Form view name for working time models.
    /// </summary>
    public static class Arbeitszeitmodell
    {
        #region Arbeitszeitmodell

        /// <summary>
        /// Parameter: IArbeitszeitmodellView
        /// </summary>
        public static string VerwaltungArbeitszeitmodell
        {
            get
            {
                return "[Verwaltung] Arbeitszeitmodell"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        #endregion Arbeitszeitmodell
    }
}
