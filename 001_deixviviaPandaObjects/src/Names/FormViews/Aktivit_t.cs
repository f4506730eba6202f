namespace de.ixvivia.Panda.Objects.Names.FormViews
{
    /// <summary>
    /// Views used by the Clockodo data import; the leading underscore stands in for the bracket in
    /// the property name.
    /// </summary>
    public static class Aktivität
    {
        #region Aktivität

        /// <summary>
        /// Parameter: IAktivitätView
        /// </summary>
        public static string _ClockodoDatenimport_Aktivität
        {
            get
            {
                return "[Clockodo-Datenimport] Aktivität"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        /// <summary>
        /// Parameter: IAktivitätView
        /// </summary>
        public static string _ClockodoDatenimport_AktivitätInStoppuhr
        {
            get
            {
                // The text after " => " picks the section of the view; the whole string must match
                // exactly.
                return "[Clockodo-Datenimport] Aktivität => In Stoppuhr"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        /// <summary>
        /// Parameter: IAktivitätView
        /// </summary>
        public static string _ClockodoDatenimport_AktivitätKopf
        {
            get
            {
                return "[Clockodo-Datenimport] Aktivität => Kopf"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        /// <summary>
        /// Parameter: IAktivitätView
        /// </summary>
        public static string _ClockodoDatenimport_AktivitätTätigkeiten
        {
            get
            {
                return "[Clockodo-Datenimport] Aktivität => Tätigkeiten"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        /// <summary>
        /// Parameter: IAktivitätView
        /// </summary>
        public static string _ClockodoDatenimport_AktivitätOben
        {
            get
            {
                // Oben and Unten are separate stored views and must not be merged.
                return "[Clockodo-Datenimport] Aktivität => Oben"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        /// <summary>
        /// Parameter: IAktivitätView
        /// </summary>
        public static string _ClockodoDatenimport_AktivitätUnten
        {
            get
            {
                return "[Clockodo-Datenimport] Aktivität => Unten"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        /// <summary>
        /// Parameter: IAktivitätView
        /// </summary>
        public static string _ClockodoDatenimport_AktivitätZeiterfassungseinträge
        {
            get
            {
                return "[Clockodo-Datenimport] Aktivität => Zeiterfassungseinträge"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        /// <summary>
        /// Parameter: IAktivitätView
        /// </summary>
        public static string _ClockodoDatenimport_AktivitätLeistungsnachweise
        {
            get
            {
                return "[Clockodo-Datenimport] Aktivität => Leistungsnachweise"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        /// <summary>
        /// Parameter: IAktivitätView
        /// </summary>
        public static string _ClockodoDatenimport_AktivitätAuswertung
        {
            get
            {
                return "[Clockodo-Datenimport] Aktivität => Auswertung"; // Wichtig: Muss mit der Bezeichnung in der Datenbank übereinstimmen
            }
        }
        #endregion Aktivität
    }
}
