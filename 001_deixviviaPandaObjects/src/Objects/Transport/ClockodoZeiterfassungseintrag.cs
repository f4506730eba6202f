/*
 * Describes one CSV row for CsvHelper. The Name attribute on each property binds it to a column
 * header, so the header text, not the property name, must match the file exactly. The numeric and
 * date properties are nullable, so an empty field can map to null instead of failing conversion.
 */
using CsvHelper.Configuration.Attributes;
using System;

namespace de.ixvivia.Panda.Objects.Objects.Transport
{
    /// <summary>
    /// The class has only plain settable properties and no logic; CsvHelper creates it through the
    /// implicit parameterless constructor and assigns each mapped column.
    /// </summary>
    public class ClockodoZeiterfassungseintrag
    {
        #region ClockodoZeiterfassungseintrag

        #region Attribute

        [Name("Id")]
        public int? Id { get; set; }

        [Name("Mitarbeiter-Id")]
        public int? MitarbeiterId { get; set; }

        [Name("Projekt-Id")]
        public int? ProjektId { get; set; }

        [Name("Kunden-Id")]
        public int? KundenId { get; set; }

        [Name("Leistungs-Id")]
        public int? LeistungsId { get; set; }

        [Name("Beschreibungs-Id")]
        public int? BeschreibungsId { get; set; }
        
        [Name("Stundensatz")]
        public decimal? Stundensatz { get; set; }

        /// <summary>
        /// The headers say UTC, but nothing in this class sets DateTime.Kind; the parsed value's
        /// Kind comes from whatever parsing options are in use.
        /// </summary>
        [Name("Erstellt (UTC)")]
        public DateTime? ErstelltUtc { get; set; }

        [Name("Letzte Änderung (UTC)")]
        public DateTime? LetzteÄnderungUtc { get; set; }

        [Name("Uhr gestartet (UTC)")]
        public DateTime? UhrGestartetUtc { get; set; }

        [Name("Anfangszeit")]
        public DateTime? Anfangszeit { get; set; }

        [Name("Endzeit")]
        public DateTime? Endzeit { get; set; }

        [Name("Zeitkorrektur in Sekunden")]
        public int? ZeitkorrekturInSekunden { get; set; }

        [Name("Dauer")]
        public int? Dauer { get; set; }

        /// <summary>
        /// MitStoppuhr and OfflineErfasst are int?, so the column must hold a number or be empty;
        /// text such as true would fail integer conversion.
        /// </summary>
        [Name("Mit Stoppuhr")]
        public int? MitStoppuhr { get; set; }

        [Name("Offline erfasst")]
        public int? OfflineErfasst { get; set; }

        [Name("Pauschalbetrag")]
        public decimal? Pauschalbetrag { get; set; }

        [Name("Pauschalleistungs-Id")]
        public int? PauschalleistungsId { get; set; }

        [Name("Menge")]
        public decimal? Menge { get; set; }

        [Name("Abrechenbar/Abgerechnet")]
        public int? AbrechenbarAbgerechnet { get; set; }

        [Name("Mitarbeiter")]
        public string Mitarbeiter { get; set; }

        [Name("Projekt")]
        public string Projekt { get; set; }

        [Name("Kunde")]
        public string Kunde { get; set; }

        [Name("Leistung")]
        public string Leistung { get; set; }

        [Name("Pauschalleistung")]
        public string Pauschalleistung { get; set; }

        [Name("Beschreibung")]
        public string Beschreibung { get; set; }

        #endregion Attribute
        #endregion ClockodoZeiterfassungseintrag
    }
}
