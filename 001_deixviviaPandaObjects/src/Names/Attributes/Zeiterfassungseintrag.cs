/*
 * Zeiterfassungseintrag under Names.Attributes supplies attribute names of a time-entry record as
 * static string properties. Each getter returns its own member name, so
 * Zeiterfassungseintrag.Aktivität yields "Aktivität". The values follow C# property spelling, not
 * the German CSV headers that the DataObjects classes bind through Name; SortKey here is
 * "SortKey", not "Sortierschlüssel". The class holds no state and needs no order of calls, since
 * each getter returns the same literal every time.
 */
namespace de.ixvivia.Panda.Objects.Names.Attributes
{
    public static class Zeiterfassungseintrag
    {
        public static string Id { get { return "Id"; } }
        public static string Loid { get { return "Loid"; } }
        public static string CreatedOn { get { return "CreatedOn"; } }
        public static string UpdatedOn { get { return "UpdatedOn"; } }
        public static string SortKey { get { return "SortKey"; } }
        /// <summary>
        /// MöglicherMitarbeiter is singular while MöglicheAktivitäten and MöglicheTätigkeiten are
        /// plural. Each returns exactly its member's spelling, umlauts included.
        /// </summary>
        public static string MöglicherMitarbeiter { get { return "MöglicherMitarbeiter"; } }
        public static string Mitarbeiter { get { return "Mitarbeiter"; } }
        public static string Organisation { get { return "Organisation"; } }
        public static string MöglicheAktivitäten { get { return "MöglicheAktivitäten"; } }
        public static string Aktivität { get { return "Aktivität"; } }
        public static string MöglicheTätigkeiten { get { return "MöglicheTätigkeiten"; } }
        public static string Tätigkeit { get { return "Tätigkeit"; } }
        public static string Tätigkeitsdetails { get { return "Tätigkeitsdetails"; } }
        public static string BeginnDatum { get { return "BeginnDatum"; } }
        public static string BeginnUhrzeit { get { return "BeginnUhrzeit"; } }
        public static string EndeDatum { get { return "EndeDatum"; } }
        public static string EndeUhrzeit { get { return "EndeUhrzeit"; } }
        public static string Beginn { get { return "Beginn"; } }
        public static string Ende { get { return "Ende"; } }
        public static string DauerInStunden { get { return "DauerInStunden"; } }
        public static string DauerAsString { get { return "DauerAsString"; } }
        public static string DauerInMinuten { get { return "DauerInMinuten"; } }
        public static string Leistungsnachweis { get { return "Leistungsnachweis"; } }
        public static string Fakturierbar { get { return "Fakturierbar"; } }
        public static string Hintergrundfarbe { get { return "Hintergrundfarbe"; } }
        public static string Vordergrundfarbe { get { return "Vordergrundfarbe"; } }
        public static string ClockodoId { get { return "ClockodoId"; } }
        /// <summary>
        /// ClockodoLetzteänderungutc keeps its mixed casing in the returned string. Code comparing
        /// these names must match it exactly, including the umlaut and the lower-case utc.
        /// </summary>
        public static string ClockodoLetzteänderungutc { get { return "ClockodoLetzteänderungutc"; } }
        public static string AbweichenderStundensatzInEUR { get { return "AbweichenderStundensatzInEUR"; } }
        public static string EffektiverStundensatzInEUR { get { return "EffektiverStundensatzInEUR"; } }
        public static string WertInEUR { get { return "WertInEUR"; } }
    }
}
