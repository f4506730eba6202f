namespace de.ixvivia.Panda.Objects.Names.FormViews
{
    /// <summary>
    /// The underscore suffix avoids a member named after its class, which C# forbids.
    /// </summary>
    public static class Abwesenheitsstatus
    {
        #region Abwesenheitsstatus

        /// <summary>
        /// Parameter: IAbwesenheitsstatusView
        /// </summary>
        public static string Abwesenheitsstatus_
        {
            get
            {
                return "Abwesenheitsstatus"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        #endregion Abwesenheitsstatus
    }
}
