/*
 * Lists Tätigkeiten for administration, filtered by search text, activity category, billable
 * status and active flag, and refuses to delete one that is still in use. GetTätigkeiten selects
 * ids in an inner query that left-joins the category link table, with each filter helper adding an
 * "and" clause or null; the outer query then fetches full rows for those ids in SortKey order. The
 * distinct id subquery keeps a Tätigkeit linked to several categories from appearing more than
 * once. TätigkeitAusTätigkeitenLöschen counts time entries and stopwatches that point at the
 * selected row before handing deletion to the base class.
 */
using System.Collections.Generic;
using System.Linq;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.Names;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class VerwaltungVonTätigkeiten : VerwaltungVonTätigkeitenBase, IVerwaltungVonTätigkeiten
    {
        public override string TätigkeitAusTätigkeitenLöschen(IObjectAdministration admin)
        {
            // Reads the row selected in the "Tätigkeiten" grid; with no selection, or a row of
            // another type, it returns null and nothing is deleted.
            var t = admin.SelectedRow("Tätigkeiten") as Tätigkeit;
            
            if (t == null) return null;

            // A null count is taken as 0, so the sum is the number of time entries plus
            // stopwatches using this Tätigkeit; for example 2 entries and 0 stopwatches give 2,
            // which blocks deletion.
            var x = Database.ExecuteScalarInt($"select count(1) from {DatabaseTables.Zeiterfassungseintrag} x " + 
                $"where x.{Attributes.Zeiterfassungseintrag.Tätigkeit}={t.Id}") ?? 0;
            
            var y = Database.ExecuteScalarInt($"select count(1) from {DatabaseTables.Stoppuhr} x " + 
                $"where x.{Attributes.Stoppuhr.Tätigkeit}={t.Id}") ?? 0;

            if (x + y <= 0)
            {
                return base.TätigkeitAusTätigkeitenLöschen(admin);
            }
            
            // The message is returned instead of deleting.
            return  $"Diese Tätigkeit kann nicht gelöscht werden, da sie bereits verwendet wird.";
        }

        public override string GetAnzeige()
        {
            return Tätigkeiten?.Count.ToDisplayStringDe();
        }

        public override IList<Tätigkeit> GetTätigkeiten()
        {
            // The left outer join keeps Tätigkeiten that have no category link, so they appear
            // when no category is chosen; once a category filter tests ak_t, those rows drop out.
            return ObjectsUsingSql<Tätigkeit>($$"""
                select
                    {{TätigkeitBase.GetColumnNamesAsString("x")}}
                from
                    {{Entities.Tätigkeit}} x
                where
                    x.Id in (
                        select distinct
                            x.Id
                        from
                            {{Entities.Tätigkeit}} x
                            left outer join {{Entities.AktivitätskategorieTätigkeit}} ak_t
                                on ak_t.{{Attributes.AktivitätskategorieTätigkeit.Tätigkeit}}=x.{{Attributes.Tätigkeit.Id}}
                        where
                            1=1
                            {{getSuchbegriffBedingung()}}
                            {{getVerwendetInAktivitätskategorieBedingung()}}
                            {{getFakturierbarBedingung()}}
                            {{getAuchInaktiveBedingung()}}
                    )
                order by
                    x.{{Attributes.Tätigkeit.SortKey}}
                """);
        }

        /// <summary>
        /// Both flags true adds no condition; only Fakturierbar keeps value 1; only
        /// NichtFakturierbar keeps null or 0; neither adds "1=2", which matches no row and yields
        /// an empty list.
        /// </summary>
        private string getFakturierbarBedingung()
        {
            if (Fakturierbar == true && NichtFakturierbar == true)
            {
                return null;
            }
            
            if (Fakturierbar == true)
            {
                return $"and x.{Attributes.Tätigkeit.Fakturierbar}=1";
            }
            
            if (NichtFakturierbar != true)
            {
                return $"and 1=2";
            }
            else
            {
                return $"and (x.{Attributes.Tätigkeit.Fakturierbar} is null or x.{Attributes.Tätigkeit.Fakturierbar}=0)";
            }
        }

        private string getAuchInaktiveBedingung()
        {
            // Inactive rows are excluded unless AuchInaktive is exactly true, so null behaves like
            // false.
            if (AuchInaktive != true)
            {
                return $"and x.{Attributes.Tätigkeit.Aktiv}=1";
            }
            
            return null;
        }

        private string getVerwendetInAktivitätskategorieBedingung()
        {
            if (VerwendetInAktivitätskategorie != null)
            {
                return $"and ak_t.{Attributes.AktivitätskategorieTätigkeit.Aktivitätskategorie}={VerwendetInAktivitätskategorie.Id}";
            }
            
            return null;
        }

        private string getSuchbegriffBedingung()
        {
            // A term of only blanks adds no condition; otherwise the escaped term is matched
            // anywhere in Bezeichnung.
            if (!string.IsNullOrWhiteSpace(Suchbegriff))
            {
                return $"and x.{Attributes.Tätigkeit.Bezeichnung} like '%{Suchbegriff.ToSqlString()}%'";
            }
            
            return null;
        }
    }
}
