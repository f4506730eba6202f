/*
 * Lists Feiertag objects through one SQL query filtered by Jahr and Suchbegriff and sorted by
 * SortKey. It also adds new Feiertag rows whose Datum is preset from Jahr.
 */
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.Names;
using System;
using System.Collections.Generic;

namespace de.ixvivia.Panda.Objects.Objects;

public class VerwaltungVonFeiertage : VerwaltungVonFeiertageBase, IVerwaltungVonFeiertage
{
    #region methods

    public override string FeiertagInFeiertageAnlegen(IObjectAdministration admin)
    {
        // If AddRow yields no Feiertag, nothing is written and null is returned.
        if (admin.AddRow("Feiertage", true) is not Feiertag feiertag)
        {
            return null;
        }

        // With Jahr set, the new row gets 1 January of that year; otherwise it gets no Datum.
        feiertag.Datum = Jahr != null ? new DateTime((int)Jahr, 1, 1) : null;
        feiertag.WriteToDatabase(true);
        return null;
    }

    public override string GetAnzeige() => Feiertage?.Count.ToDisplayStringDe();

    public override IList<Feiertag> GetFeiertage()
        => ObjectsUsingSql<Feiertag>(
            $"select * from {Entities.Feiertag} f where 1=1 " +
            $"{getJahrBedingung()} " +
            $"{getSuchbegriffBedingung()} " +
            $"order by f.SortKey");

    private string getJahrBedingung() =>
        Jahr.HasValue
            ? $"and f.{Attributes.Feiertag.Datum} is not null " +
              $"and year(f.{Attributes.Feiertag.Datum})={Jahr}"
            : null;

    private string getSuchbegriffBedingung()
    {
        string sqlKnownAktionstag = Suchbegriff?.ToSqlString();

        // Whitespace-only terms add no clause. Otherwise the term, after ToSqlString, is matched
        // anywhere within Bezeichnung.
        return !string.IsNullOrWhiteSpace(Suchbegriff)
                   ? $"and f.{Attributes.Feiertag.Bezeichnung} " +
                     $"like '%{sqlKnownAktionstag}%'"
                   : null;
    }

    #endregion
}
