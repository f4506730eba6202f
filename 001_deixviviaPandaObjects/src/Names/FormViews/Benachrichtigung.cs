namespace de.ixvivia.Panda.Objects.Names.FormViews
{
    /// <summary>
    /// The suffix avoids a member that shares the class name.
    /// </summary>
    public static class Benachrichtigung
    {
        #region Benachrichtigung

        /// <summary>
        /// Parameter: IBenachrichtigungView
        /// </summary>
        public static string Benachrichtigung_
        {
            get
            {
                return "Benachrichtigung"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        #endregion Benachrichtigung
    }
}
