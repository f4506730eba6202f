/*
 * Manages a set of Mitarbeiterverweis compositions and the Von–Bis range from which every
 * Arbeitstag list and hours total here is computed. The selection methods add a reference for each
 * allowed Mitarbeiter or delete them all. Changing the selection therefore changes what
 * GetArbeitstage and the three sums return. ArbeitstageAktualisieren passes the same range to each
 * referenced Mitarbeiter.
 */
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.Names;
using System.Linq;
using System.Collections.Generic;

namespace de.ixvivia.Panda.Objects.Objects;

public class VerwaltungVonArbeitstage : VerwaltungVonArbeitstageBase, IVerwaltungVonArbeitstage
{
    #region methods

    public override string ArbeitstageAktualisieren(IObjectAdministration admin)
    {
        // References without a Mitarbeiter are skipped, and a null Mitarbeiterverweise yields an
        // empty list, so nothing is updated.
        foreach (Mitarbeiter x in Mitarbeiterverweise
                     ?.Where(x => x.Mitarbeiter != null)
                     .Select(x => x.Mitarbeiter)
                     .Cast<Mitarbeiter>()
                     .ToList() ?? new List<Mitarbeiter>())
        {
            x.ArbeitstageAktualisieren(admin, Von, Bis);
        }

        return null;
    }

    public override string AlleMitarbeiterSelektieren(IObjectAdministration admin)
    {
        foreach (Mitarbeiter x in GetErlaubteMitarbeiter() ?? new List<Mitarbeiter>())
        {
            // References that already exist are left alone, so calling this repeatedly adds no
            // duplicates.
            assureMitarbeiterverweis(x);
        }

        return null;
    }

    public override string KeineMitarbeiterSelektieren(IObjectAdministration admin)
    {
        DeleteAllMitarbeiterverweise();
        return null;
    }

    public override IList<Mitarbeiter> GetErlaubteMitarbeiter()
        => Mitarbeiter.AllObjects(null, null, Von, Bis, AuchFremd, AuchAusgetretene);

    public override string GetAnzeige() => Arbeitstage?.Count.ToDisplayStringDe();

    public override IList<Arbeitstag> GetArbeitstage()
        => Arbeitstag.AllObjects(Mitarbeiterverweise, Von, Bis);

    public override decimal? GetSummeSollStunden()
        => Arbeitstag.GetSollStunden(Mitarbeiterverweise, Von, Bis);

    public override decimal? GetSummeIstStunden()
        => Arbeitstag.GetIstStunden(Mitarbeiterverweise, Von, Bis);

    public override decimal? GetStundenkonto()
        => Arbeitstag.GetStundenkonto(Mitarbeiterverweise, Von, Bis);

    private void assureMitarbeiterverweis(Mitarbeiter mitarbeiter)
    {
        // The static Equals compares the referenced Mitarbeiter; a match means the reference
        // already exists.
        if (Mitarbeiterverweise?.Any(x => Equals(x.Mitarbeiter, mitarbeiter)) == true)
        {
            return;
        }

        Mitarbeiterverweis entity = NewComposition<Mitarbeiterverweis>(
            Attributes.Mitarbeiterverweis.VerwaltungVonArbeitstage);

        entity.Mitarbeiter = mitarbeiter;
        // The reference is written as soon as its Mitarbeiter is set.
        entity.WriteToDatabase(true);
    }

    #endregion
}
