/*
 * Benachrichtigung is a CsvHelper-mapped notification row. Next to the shared ID, LOID, timestamp
 * and sort-key columns it holds recipient addresses, subject and body text, a release flag and the
 * time it was sent.
 */
using CsvHelper.Configuration.Attributes;
using System;

namespace de.ixvivia.Panda.Objects.DataObjects
{
    public class Benachrichtigung
    {
        [Name("ID")]
        public System.Nullable<int> Id { get; set; }
        [Name("LOID")]
        public System.Nullable<Guid> Loid { get; set; }
        [Name("Erstellt am")]
        public System.Nullable<DateTime> CreatedOn { get; set; }
        [Name("Aktualisiert am")]
        public System.Nullable<DateTime> UpdatedOn { get; set; }
        [Name("Sortierschlüssel")]
        public System.Nullable<int> SortKey { get; set; }

        [Name("Empfänger-E-Mail-Adresse")]
        public string EmpfängerEMailAdresse { get; set; }
        /// <summary>
        /// Additional recipients sit in one string, not a list, and this class neither splits nor
        /// checks it.
        /// </summary>
        [Name("Weitere Empfänger-E-Mail-Adressen")]
        public string WeitereEmpfängerEMailAdressen { get; set; }
        public string Betreff { get; set; }
        public string Nachricht { get; set; }
        [Name("Zum Versand freigegeben")]
        public Nullable<bool> ZumVersandFreigegeben { get; set; }
        [Name("Versendet am")]
        public Nullable<DateTime> VersendetAm { get; set; }
    }
}
