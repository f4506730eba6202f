/*
 * Adds organisation queries and derived values to the generated base class: a SQL lookup of
 * organisations with active activities, the Anzeige text kept in step with Name, and an effective
 * hourly rate with a configured fallback.
 */
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Objects;
using System.Collections.Generic;
using System.Linq;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class Organisation
        : OrganisationBase
        , IOrganisation
    {
        /// <summary>
        /// The subquery reduces the join to a set of Ids, so an organisation with several active
        /// activities still appears once. Results are sorted by Anzeige. A null result becomes an
        /// empty list, so callers such as the stopwatch pick lists never receive null.
        /// </summary>
        public static IList<Organisation> GetOrganisationenMitAktivenAktivitäten()
        {
            return ObjectsUsingSql<Organisation>(
                $"select\r\n" +
                $"\t{OrganisationBase.GetColumnNamesAsString("x")}\r\n" +
                $"from\r\n" +
                $"\t{OrganisationBase.TableName} x\r\n" +
                $"where\r\n" +
                $"\tx.Id in (\r\n" +
                $"\t\tselect\r\n" +
                $"\t\t\to.Id\r\n" +
                $"\t\tfrom\r\n" +
                $"\t\t\t{OrganisationBase.TableName} o\r\n" +
                $"\t\t\tinner join {Names.DatabaseTables.Aktivität} a on a.{Names.Attributes.Aktivität.Organisation}=o.Id\r\n" +
                $"\t\twhere\r\n" +
                $"\t\t\ta.{Names.Attributes.Aktivität.Aktiv}=1\r\n" +
                $"\t)\r\n" +
                $"order by\r\n" +
                $"\tx.{Names.Attributes.Organisation.Anzeige}") ?? new List<Organisation>();
        }

        public void NameChanged(string previousValue,
                                string newValue)
        {
            updateAnzeige();
        }

        /// <summary>
        /// A blank or whitespace-only Kurzform falls back to Name. Any other Kurzform is used as
        /// the display text, even when Name changes.
        /// </summary>
        private void updateAnzeige()
        {
            Anzeige = string.IsNullOrWhiteSpace(Kurzform) ? Name : Kurzform;
        }

        #region overrides

        public override decimal? GetEffektiverStundensatzInEUR()
        {
            // A set AbweichenderStundensatzInEUR wins. Otherwise the rate comes from the first
            // KonfigurationTrack, and the result is null when neither is available.
            return AbweichenderStundensatzInEUR ?? FirstObject<KonfigurationTrack>()?.StundensatzInEUR;
        }

        #endregion
    }
}
