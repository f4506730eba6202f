/*
 * Shrinks a semicolon-separated export file in place so that only rows at least as new as the
 * latest change already stored in the database remain. The method first reads that newest
 * timestamp from the database and then walks the file line by line. It keeps the header and each
 * row whose last-change value is not older than the timestamp. Short or empty lines that follow a
 * row share that row's fate through a carried keep flag. The kept lines are then written back over
 * the same file as UTF-8 with a byte-order mark.
 */
using System.Globalization;
using System.Text;

namespace de.ixvivia.Panda.Objects
{
    public static class FileHelper
    {
        public static void DateiVerkleinern(String dateiname)
        {
            // A null or empty name returns before the database or the file is touched.
            if (String.IsNullOrEmpty(dateiname))
            {
                return;
            }

            // The query runs before the file is read, so a missing file fails only after the
            // database round trip.
            DateTime maxLetzterDbUpdateUtc = getMaxLetzteÄnderungUtc();

            List<String> zeilen = [];

            String[] zeilenArray = File.ReadAllLines(dateiname, new UTF8Encoding(true));

            Boolean headerZeile = true;
            // Decides whether continuation lines, meaning empty lines or lines with fewer than
            // nine fields, are kept. It follows the last real data row: if that row was dropped,
            // its continuation lines are dropped too.
            Boolean nochZuÜbernehmen = false;

            // Default column position, used only when no header caption contains the search text.
            Int32 indexSpalteLetzteÄnderung = 10;

            foreach (String zeile in zeilenArray)
            {
                String[] zeilenSpalten = zeile.Split(';');

                // The first line is always treated as the header and kept. It also turns the keep
                // flag on, so continuation lines directly after it survive.
                if (headerZeile)
                {
                    zeilen.Add(zeile);
                    headerZeile = false;
                    nochZuÜbernehmen = true;

                    Int32 indexÜberschrift = 0;
                    foreach (String überschrift in zeilenSpalten)
                    {
                        if (überschrift.Contains("Letzte Änderung (UTC)"))
                        {
                            indexSpalteLetzteÄnderung = indexÜberschrift;
                            break;
                        }
                        indexÜberschrift++;
                    }
                    continue;
                }

                if (String.IsNullOrEmpty(zeile))
                {
                    if (nochZuÜbernehmen)
                    {
                        zeilen.Add(zeile);
                    }
                    continue;
                }

                if (zeilenSpalten.Length < 9)
                {
                    if (nochZuÜbernehmen)
                    {
                        zeilen.Add(zeile);
                    }
                    continue;
                }

                // A row shorter than the resolved column index counts as having no value and is
                // dropped, like an empty cell.
                String? letzteÄnderungString = indexSpalteLetzteÄnderung < zeilenSpalten.Length ? zeilenSpalten[indexSpalteLetzteÄnderung] : null;
                if (String.IsNullOrEmpty(letzteÄnderungString))
                {
                    nochZuÜbernehmen = false;
                    continue;
                }

                // Values are parsed with the invariant culture and then compared directly against
                // the database maximum. Example: with a stored maximum of 10:00, a row at 09:59 is
                // dropped along with its continuation lines, while a row at exactly 10:00 is kept,
                // because only strictly older rows are removed.
                if (!DateTime.TryParse(letzteÄnderungString, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out DateTime letzteÄnderung))
                {
                    nochZuÜbernehmen = false;
                    continue;
                }

                if (letzteÄnderung < maxLetzterDbUpdateUtc)
                {
                    nochZuÜbernehmen = false;
                    continue;
                }

                zeilen.Add(zeile);
                nochZuÜbernehmen = true;
            }

            File.WriteAllLines(dateiname, zeilen, new UTF8Encoding(true));
        }

        #region private

        /// <summary>
        /// Returns the largest stored last-change timestamp across all time-entry rows.
        /// </summary>
        private static DateTime getMaxLetzteÄnderungUtc()
        {
            StringBuilder sb = new();
            sb.AppendLine($"select");
            sb.AppendLine($"	max(x.{Names.Attributes.Zeiterfassungseintrag.ClockodoLetzteänderungutc})");
            sb.AppendLine($"from");
            sb.AppendLine($"	{Names.DatabaseTables.Zeiterfassungseintrag} x");

            DateTime? maxLetzteÄnderungUtc = Charis.Objects.Database.ExecuteScalarDateTime(sb.ToString());

            // A null maximum, as on an empty table, falls back to a fixed early timestamp, so
            // nearly every row in the file is kept.
            if (!maxLetzteÄnderungUtc.HasValue)
            {
                return new DateTime(2024, 1, 1, 0, 0, 0);
            }

            return maxLetzteÄnderungUtc.Value;
        }

        #endregion
    }
}
