/*
 * Filters, lists and guards the deletion of Aktivität objects. GetAktivitäten builds one SQL query
 * from a fixed base plus four private helpers. Each helper returns either an "and ..." clause or
 * null, and the filter properties they read decide which rows come back. GetAnzeige shows how many
 * Aktivitäten that query yields. Deletion is passed to the base implementation only when no
 * Zeiterfassungseintrag or Stoppuhr row refers to the selected Aktivität.
 */
using System.Collections.Generic;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.Names;
using de.ixvivia.Panda.Objects.Objects;

namespace de.ixvivia.Panda.Objects.Objects;

public class VerwaltungVonAktivitäten : VerwaltungVonAktivitätenBase, IVerwaltungVonAktivitäten
{
    #region construction

    public override void InitializeNewObject()
    {
        base.InitializeNewObject();
        // Both flags start true, so getFakturierbarBedingung adds no clause and a new object lists
        // every Aktivität regardless of Fakturierbar.
        Fakturierbar = true;
        NichtFakturierbar = true;
    }

    #endregion

    #region methods

    public override string AktivitätAusAktivitätenLöschen(IObjectAdministration admin)
    {
        // Without a selected Aktivität, nothing is deleted and null is returned.
        if (admin.SelectedRow("Aktivitäten") is not Aktivität entity)
        {
            return null;
        }

        int? verwendungenInZeiterfassungseinträgen = Database.ExecuteScalarInt(
            $"select count(1) from {DatabaseTables.Zeiterfassungseintrag} x " +
            $"where x.{Attributes.Zeiterfassungseintrag.Aktivität}={entity.Id}");

        int? verwendungenInStoppuhr = Database.ExecuteScalarInt(
            $"select count(1) from {DatabaseTables.Stoppuhr} x " +
            $"where x.{Attributes.Stoppuhr.Aktivität}={entity.Id}");

        // Null counts become 0. For example, 2 Zeiterfassungseinträge and 0 Stoppuhr rows sum to
        // 2, so the message string is returned and base deletion is skipped.
        return verwendungenInZeiterfassungseinträgen.GetValueOrDefault() +
               verwendungenInStoppuhr.GetValueOrDefault() <= 0
                   ? base.AktivitätAusAktivitätenLöschen(admin)
                   : "Diese Aktivität kann nicht gelöscht werden, da sie bereits verwendet wird.";
    }

    public override string GetAnzeige() => Aktivitäten?.Count.ToDisplayStringDe();

    public override IList<Aktivität> GetAktivitäten()
        => ObjectsUsingSql<Aktivität>(
            $"select x.* from {Entities.Aktivität} x left outer join {Entities.Organisation} o " +
            $"on o.Id=x.{Attributes.Aktivität.Organisation} where 1=1 " +
            $"{getFakturierbarBedingung()} " +
            $"{getSuchbegriffBedingung()} " +
            $"{getOrganisationBedingung()} " +
            $"{getAuchAbgeschlossenBedingung()} " +
            $"order by o.{Attributes.Organisation.Anzeige}, x.{Attributes.Aktivität.Bezeichnung}");

    private string getFakturierbarBedingung()
        => Fakturierbar == true && NichtFakturierbar == true
               ? null
               : Fakturierbar == true && NichtFakturierbar != true
                   ? $"and x.{Attributes.Aktivität.Fakturierbar}=1"
                   : Fakturierbar != true && NichtFakturierbar == true
                       ? $"and (x.{Attributes.Aktivität.Fakturierbar} is null or x.{Attributes.Aktivität.Fakturierbar}=0)"
                       : "and 1=2";

    private string getAuchAbgeschlossenBedingung()
        => AuchAbgeschlossenen != true
               ? AuchInaktive != true ? $"and x.{Attributes.Aktivität.Aktiv} = 1" : null
               : AuchInaktive != true
                   ? $"and (x.{Attributes.Aktivität.Aktiv} = 1 or x.{Attributes.Aktivität.Abgeschlossen} = 1)"
                   : null;

    private string getOrganisationBedingung() =>
        Organisation != null
            ? $"and x.{Attributes.Aktivität.Organisation} = {Organisation.Id}"
            : null;

    private string getSuchbegriffBedingung() =>
        !string.IsNullOrWhiteSpace(Suchbegriff)
            ? $"and x.{Attributes.Aktivität.Bezeichnung} like '%{Suchbegriff.ToSqlString()}%'"
            : null;

    #endregion
}
