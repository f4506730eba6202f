/*
 * Imports ClockodoKunde objects from a CSV file of ClockodoZeiterfassungseintrag rows.
 * VonCsvDateiImportieren stores the path in csvFilePath, runs FileHelper.DateiVerkleinern on it,
 * and hands vonCsvDateiImportieren to admin.Await. The field is the only way the path reaches that
 * method. The import reads all rows and keeps one Kunde name per distinct KundenId. It then
 * creates a ClockodoKunde for each id not yet stored under that ClockodoId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using CsvHelper;
using CsvHelper.Configuration;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.Names;
using de.ixvivia.Panda.Objects.Objects.Transport;
using System.Linq;
using de.ixvivia.Charis.Objects.Errors;

namespace de.ixvivia.Panda.Objects.Objects;

public class VerwaltungVonClockodoKunden : VerwaltungVonClockodoKundenBase, IVerwaltungVonClockodoKunden
{
    #region fields

    private string csvFilePath;

    #endregion

    #region methods

    public override string VonCsvDateiImportieren(IObjectAdministration admin, ParameterFürCsvImport parameter)
    {
        csvFilePath = parameter.DateipfadZurCSVDatei;
        FileHelper.DateiVerkleinern(csvFilePath);
        admin.Await(vonCsvDateiImportieren);
        return null;
    }

    private void vonCsvDateiImportieren(BackgroundWorker worker)
    {
        // A null or empty path imports nothing.
        if (string.IsNullOrEmpty(csvFilePath))
        {
            return;
        }

        using StreamReader streamReader = new StreamReader(
            csvFilePath, new UTF8Encoding(true));

        // CsvHelper takes its default delimiter from the culture's list separator, so the expected
        // delimiter follows the current culture, for example ';' under a German culture.
        // BadDataFound = null switches off the callback for malformed fields.
        CsvConfiguration config = new CsvConfiguration(CultureInfo.CurrentCulture)
        {
            NewLine = Environment.NewLine, BadDataFound = null,
        };

        using CsvReader csvReader = new CsvReader(streamReader, config);
        List<ClockodoZeiterfassungseintrag> records
            = csvReader.GetRecords<ClockodoZeiterfassungseintrag>().ToList();

        int recordCount = records.Count;
        int counter = 0;

        Dictionary<int, string> dict = new Dictionary<int, string>();
        
        foreach (ClockodoZeiterfassungseintrag csvEntry in records)
        {
            // counter++ hands the old value to PercentageFrom, while the message is built after
            // the increment. The first row therefore passes 0 and reads "importing row 1".
            worker.ReportProgress((counter++).PercentageFrom(recordCount), $"importing row {counter}...");

            // Rows without a KundenId value are skipped. For repeated ids, the first row's Kunde
            // name is kept.
            if (csvEntry.KundenId is int id && !dict.ContainsKey(id))
            {
                dict.Add(id, csvEntry.Kunde);
            }
        }

        recordCount = dict.Count;
        counter = 0;
        foreach (int id in dict.Keys)
        {
            worker.ReportProgress((counter++).PercentageFrom(recordCount), $"creating object {counter}...");

            ClockodoKunde entity = de.ixvivia.Charis.Objects.Abstract.Object.ObjectByValue<ClockodoKunde>(
                Attributes.ClockodoKunde.ClockodoId, id);

            // Existing objects keep their stored Name, so a rerun creates only the ids that are
            // still missing.
            if (entity == null)
            {
                entity = de.ixvivia.Charis.Objects.Abstract.Object.NewObject<ClockodoKunde>();
                entity.ClockodoId = id;
                entity.Name = dict[id];
                entity.WriteToDatabase(true);
            }
        }
    }

    #endregion
}
