namespace de.ixvivia.Panda.Objects.Names.FormViews
{
    /// <summary>
    /// View for imported employees; the hyphen and the prefix must match the stored name.
    /// </summary>
    public static class ClockodoMitarbeiter
    {
        #region ClockodoMitarbeiter

        /// <summary>
        /// Parameter: IClockodoMitarbeiterView
        /// </summary>
        public static string _ClockodoDatenimport_ClockodoMitarbeiter
        {
            get
            {
                return "[Clockodo-Datenimport] Clockodo-Mitarbeiter"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        #endregion ClockodoMitarbeiter
    }
}
