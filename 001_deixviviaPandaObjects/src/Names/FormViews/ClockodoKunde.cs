namespace de.ixvivia.Panda.Objects.Names.FormViews
{
    /// <summary>
    /// View for data imported from Clockodo; the hyphen in the string is part of the stored name.
    /// </summary>
    public static class ClockodoKunde
    {
        #region ClockodoKunde

        /// <summary>
        /// Parameter: IClockodoKundeView
        /// </summary>
        public static string _ClockodoDatenimport_ClockodoKunde
        {
            get
            {
                return "[Clockodo-Datenimport] Clockodo-Kunde"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        #endregion ClockodoKunde
    }
}
