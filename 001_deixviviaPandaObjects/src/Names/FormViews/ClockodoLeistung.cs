namespace de.ixvivia.Panda.Objects.Names.FormViews
{
    /// <summary>
    /// View for imported services; the hyphen and the prefix must match the stored name.
    /// </summary>
    public static class ClockodoLeistung
    {
        #region ClockodoLeistung

        /// <summary>
        /// Parameter: IClockodoLeistungView
        /// </summary>
        public static string _ClockodoDatenimport_ClockodoLeistung
        {
            get
            {
                return "[Clockodo-Datenimport] Clockodo-Leistung"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        #endregion ClockodoLeistung
    }
}
