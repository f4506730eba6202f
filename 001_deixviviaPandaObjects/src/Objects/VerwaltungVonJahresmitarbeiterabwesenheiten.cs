/*
 * Keeps one Jahresmitarbeiterabwesenheiten record per own Mitarbeiter for the selected
 * Kalenderjahr. Aktualisieren hands aktualisieren to admin.Await. That method walks the relevant
 * Mitarbeiter in Anzeige order, gets or creates each record through assureEintrag, refreshes it
 * and writes it back. The listing instead filters by Kalenderjahr, Mitarbeiter, AuchFremd and
 * AuchAusgetretene.
 */
using System.ComponentModel;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Tools;
using System.Collections.Generic;
using System.Linq;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects;

public class VerwaltungVonJahresmitarbeiterabwesenheiten : VerwaltungVonJahresmitarbeiterabwesenheitenBase, IVerwaltungVonJahresmitarbeiterabwesenheiten
{
    #region methods

    public override string Aktualisieren(IObjectAdministration admin)
    {
        admin.Await(aktualisieren);
        return null;
    }

    public override IList<Mitarbeiter> GetErlaubteMitarbeiter()
        => Mitarbeiter.AllObjects(Kalenderjahr, false);

    public override string GetAnzeige()
        => Jahresmitarbeiterabwesenheiten?.Count.ToDisplayStringDe();

    public override IList<Jahresmitarbeiterabwesenheiten> GetJahresmitarbeiterabwesenheiten()
        => de.ixvivia.Panda.Objects.Objects.Jahresmitarbeiterabwesenheiten.AllObjects(Kalenderjahr, Mitarbeiter, AuchFremd, AuchAusgetretene);

    private void aktualisieren(BackgroundWorker worker)
    {
        // Without a Kalenderjahr, no records are touched.
        if (Kalenderjahr == null)
        {
            return;
        }

        // Only Mitarbeiter from AllObjectsEigene that are RelevantFür the year are processed;
        // ordering by Anzeige fixes the progress order.
        List<Mitarbeiter> mitarbeiter = Mitarbeiter.AllObjectsEigene()
            ?.Where(x => x.RelevantFür(Kalenderjahr))
            .OrderBy(x => x.Anzeige).ToList();

        if (mitarbeiter == null)
        {
            return;
        }

        int counter = 0;
        int recordCount = mitarbeiter.Count;

        foreach (Mitarbeiter x in mitarbeiter)
        {
            // worker may be null, in which case no progress is reported; the label is the
            // Mitarbeiter's ToString.
            worker?.ReportProgress(counter++.PercentageFrom(recordCount), x.ToString());

            Jahresmitarbeiterabwesenheiten entity = assureEintrag(x);
            // The cast selects the BackgroundWorker overload and passes no worker to the inner
            // refresh.
            entity?.Aktualisieren((BackgroundWorker)null);
            entity?.WriteToDatabase();
        }
    }

    private Jahresmitarbeiterabwesenheiten assureEintrag(Mitarbeiter mitarbeiter)
    {
        if (Kalenderjahr == null)
        {
            return null;
        }

        // Looking up the existing record first stops this method from creating a second record for
        // the same Kalenderjahr and Mitarbeiter.
        Jahresmitarbeiterabwesenheiten entity
            = de.ixvivia.Panda.Objects.Objects.Jahresmitarbeiterabwesenheiten.OneObject(Kalenderjahr, mitarbeiter);

        if (entity != null)
        {
            return entity;
        }

        entity = de.ixvivia.Charis.Objects.Abstract.Object.NewObject<Jahresmitarbeiterabwesenheiten>();
        entity.Kalenderjahr = Kalenderjahr;
        entity.Mitarbeiter = mitarbeiter;
        entity.WriteToDatabase(true);
        return entity;
    }

    #endregion
}
