/*
 * Adds Tätigkeit lookup and display rules to the generated base class. Get returns the Tätigkeiten
 * allowed for an activity or all of them, sorted by Bezeichnung. Colour attributes follow Aktiv
 * and Fakturierbar. A change to Fakturierbar is also passed on to the time entries through
 * Zeiterfassungseintrag.UpdateFakurierbar.
 */
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Objects;
using System.Collections.Generic;
using System.Linq;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class Tätigkeit
        : TätigkeitBase
        , ITätigkeit
    {
        #region statics

        public static IList<Tätigkeit> Get(Aktivität aktivität)
        {
            if (aktivität != null)
            {
                // Unlike the stopwatch pick lists, an activity whose ErlaubteTätigkeiten is null
                // yields null here rather than all Tätigkeiten. Inactive entries are not filtered
                // out.
                return aktivität.ErlaubteTätigkeiten?
                                .Where(x => x.Tätigkeit != null)
                                .Select(x => x.Tätigkeit)
                                .OrderBy(x => x.Bezeichnung)
                                .ToList();
            }
            
            return AllObjects()?.OrderBy(x => x.Bezeichnung).ToList();
        }

        #endregion
        #region sys

        public override void ExecuteSubsequentTasks()
        {
            base.ExecuteSubsequentTasks();

            OwnObject<VerwaltungVonTätigkeiten>()?.Touch();
        }

        #endregion
        #region crud

        public override void InitializeNewObject()
        {
            base.InitializeNewObject();
            updateFarbe();
        }

        #endregion
        #region events

        public void AktivChanged(bool? previousValue,
                                 bool? newValue)
        {
            updateFarbe();
        }

        public void FakturierbarChanged(bool? previousValue,
                                        bool? newValue)
        {
            updateVordergrundfarbe();
            updateHintergrundfarbe();
            // This object itself is handed to Zeiterfassungseintrag.UpdateFakurierbar, so the time
            // entries are updated on every change of Fakturierbar.
            updateZeiterfassungseinträge();

        }

        #endregion
        #region updates

        private void updateVordergrundfarbe()
        {
            Vordergrundfarbe = null;
        }

        private void updateHintergrundfarbe()
        {
            // updateFarbe also writes Hintergrundfarbe, so the background reflects whichever of
            // Aktiv or Fakturierbar changed last. The Gold marking for billable is set only here.
            Hintergrundfarbe = (Fakturierbar.GetValueOrDefault() ? "Gold" : null);
        }

        private void updateZeiterfassungseinträge()
        {
            Zeiterfassungseintrag.UpdateFakurierbar(this);
        }

        private void updateFarbe()
        {
            // An active Tätigkeit has no colours; an inactive one gets a LightGray background.
            if (Aktiv.GetValueOrDefault())
            {
                Vordergrundfarbe = null;
                Hintergrundfarbe = null;
                return;
            }
            Vordergrundfarbe = null;
            Hintergrundfarbe = "LightGray";
        }

        #endregion
    }
}
