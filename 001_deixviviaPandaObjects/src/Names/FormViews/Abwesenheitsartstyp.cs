namespace de.ixvivia.Panda.Objects.Names.FormViews
{
    /// <summary>
    /// The trailing underscore keeps the property name different from its enclosing class name,
    /// which C# requires.
    /// </summary>
    public static class Abwesenheitsartstyp
    {
        #region Abwesenheitsartstyp

        /// <summary>
        /// Parameter: IAbwesenheitsartstypView
        /// </summary>
        public static string Abwesenheitsartstyp_
        {
            get
            {
                return "Abwesenheitsartstyp"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        #endregion Abwesenheitsartstyp
    }
}
