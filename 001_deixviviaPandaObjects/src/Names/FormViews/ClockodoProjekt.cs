namespace de.ixvivia.Panda.Objects.Names.FormViews
{
    /// <summary>
    /// View for imported projects; the hyphen and the prefix must match the stored name.
    /// </summary>
    public static class ClockodoProjekt
    {
        #region ClockodoProjekt

        /// <summary>
        /// Parameter: IClockodoProjektView
        /// </summary>
        public static string _ClockodoDatenimport_ClockodoProjekt
        {
            get
            {
                return "[Clockodo-Datenimport] Clockodo-Projekt"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        #endregion ClockodoProjekt
    }
}
