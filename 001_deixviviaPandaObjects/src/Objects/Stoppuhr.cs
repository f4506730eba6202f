/*
 * Implements a running stopwatch for time tracking. Start stamps Beginn and sets Gestartet. A
 * lazily created timer then refreshes the elapsed-time text, the monetary value and the billable
 * share while the stopwatch runs. Stop books the elapsed interval as a Zeiterfassungseintrag
 * before clearing Beginn, Verwerfen clears it without booking, and StopUndStart does a Stop, takes
 * over the parameter's assignment and starts again. The timer is created the first time one of the
 * Start/Stopp/Verwerfen-Möglich getters or AssureTimer runs, not by Start itself.
 */
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Objects.Objects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class Stoppuhr
        : StoppuhrBase
        , IStoppuhr
    {
        #region private fields

        /// <summary>
        /// Ticks every 200 ms once created and calls refesh. Holding it in this field keeps the
        /// System.Threading.Timer from being garbage-collected while it is in use.
        /// </summary>
        private Timer              timer;
        /// <summary>
        /// Counts the ticks that run while the stopwatch is started; every tenth tick also
        /// recomputes the billable-share text.
        /// </summary>
        private int                refreshCounter;

        #endregion
        #region creation

        /// <summary>
        /// Returns started stopwatches only, sorted by the stored employee display text, which
        /// MitarbeiterChanged keeps current.
        /// </summary>
        public static IList<Stoppuhr> AllGestartet()
        {
            return ObjectsUsingSql<Stoppuhr>($"select\r\n" +
                                             $"    {StoppuhrBase.GetColumnNamesAsString("x")}\r\n" +
                                             $"from\r\n" +
                                             $"    {StoppuhrBase.TableName} x\r\n" +
                                             $"where\r\n" +
                                             $"    x.{Names.Attributes.Stoppuhr.Gestartet}=1\r\n" +
                                             $"order by\r\n" +
                                             $"    x.{Names.Attributes.Stoppuhr.MitarbeiterAnzeige}");
        }

        #endregion
        #region sys

        public override void ExecuteSubsequentTasks()
        {
            base.ExecuteSubsequentTasks();

            // Touch is called only when the owner has a user name, because that name selects which
            // VerwaltungVonStoppuhren object is touched.
            if (Owner?.UserName != null)
            {
                OwnObject<VerwaltungVonStoppuhren>(Owner?.UserName)?.Touch();
            }
        }

        #endregion
        #region crud

        public override void InitializeNewObject()
        {
            base.InitializeNewObject();
            // A new stopwatch takes its employee from the current
            // BenutzerspezifischeKonfiguration, or null if there is none.
            updateMitarbeiter();
        }

        #endregion
        #region stoppuhr

        public override string Start(IObjectAdministration admin)
        {
            // Start does not create the timer; the display starts ticking once a Möglich getter or
            // AssureTimer calls assureTimer.
            Beginn    = DateTime.Now;
            Gestartet = true;
            return null;
        }

        public override bool StopUndStart_PrepareParameter(IObjectAdministration       admin,
                                                           ParameterFürStopUndStart    parameter)
        {
            parameter.Organisation  = Organisation;
            parameter.Aktivität     = Aktivität;
            parameter.Tätigkeit     = Tätigkeit;
            parameter.Tätigkeitsdetails = Tätigkeitsdetails;
            return true;
        }

        public override string StopUndStart(IObjectAdministration       admin,
                                            ParameterFürStopUndStart    parameter)
        {
            // Stop runs first, so the booked entry still carries the old organisation, activity
            // and Tätigkeit. Organisation is assigned before Aktivität and Tätigkeit because
            // OrganisationChanged clears those two. Setting them afterwards keeps the parameter's
            // values if that handler runs on this assignment.
            Stop(admin);
            Organisation  = parameter.Organisation;
            Aktivität     = parameter.Aktivität;
            Tätigkeit     = parameter.Tätigkeit;
            Tätigkeitsdetails = parameter.Tätigkeitsdetails;
            Start(admin);
            return null;
        }

        public override string Stop(IObjectAdministration admin)
        {
            // Gestartet is cleared before createZeiterfassungseintrag, but Beginn only after it,
            // because the entry copies Beginn. With Gestartet false, the following updates set
            // DauerAnzeige and WertInEUR to null, and the billable share counts no live hours on
            // top of what is already booked.
            Gestartet = false;
            createZeiterfassungseintrag(admin);
            Beginn    = null;
            removeTimer();
            updateDauerAnzeige();
            updateWertInEUR();
            updateAnzeigeFakturierbareStunden();
            return null;
        }

        public override string Verwerfen(IObjectAdministration admin)
        {
            // Same reset as Stop, but no time entry is created, so the running interval is
            // dropped.
            Gestartet = false;
            Beginn    = null;
            removeTimer();
            updateDauerAnzeige();
            updateWertInEUR();
            updateAnzeigeFakturierbareStunden();
            return null;
        }

        public override IList<Organisation> GetMöglicheOrganisationen()
        {
            return Organisation.GetOrganisationenMitAktivenAktivitäten();
        }

        public void OwnerChanged(Charis.Objects.Abstract.Object previousValue,
                                 Charis.Objects.Abstract.Object newValue)
        {
            updateMitarbeiter();
        }

        public void MitarbeiterChanged(Charis.Objects.Abstract.Object previousValue,
                                       Charis.Objects.Abstract.Object newValue)
        {
            updateMitarbeiterAnzeige();
        }

        public void OrganisationChanged(Charis.Objects.Abstract.Object previousValue,
                                        Charis.Objects.Abstract.Object newValue)
        {
            Aktivität = null;
            Tätigkeit = null;
        }

        public override IList<Aktivität> GetMöglicheAktivitäten()
        {
            return Aktivität.GetAktiveAktivitäten(Organisation);
        }

        public override IList<Tätigkeit> GetMöglicheTätigkeiten()
        {
            // Same rule as in ParameterFürStopUndStart: without an activity or its allowed list,
            // all active Tätigkeiten are offered, sorted by Bezeichnung.
            return (Aktivität?.ErlaubteTätigkeiten?.Select(x => x.Tätigkeit)
                   ?? TätigkeitBase.AllObjects())?.Cast<Tätigkeit>().Where(x => x?.Aktiv ?? false)
                                                                    .OrderBy(x => x.Bezeichnung).ToList();
        }

        public void AssureTimer()
        {
            assureTimer();
        }

        #endregion
        #region berechnete attribute

        public override bool? GetStartMöglich()
        {
            // These computed attributes double as the trigger that creates the timer, so a
            // stopwatch whose buttons are queried starts refreshing its display.
            assureTimer();
            return !Gestartet.GetValueOrDefault();
        }

        public override bool? GetStoppMöglich()
        {
            assureTimer();
            return Gestartet.GetValueOrDefault();
        }

        public override bool? GetVerwerfenMöglich()
        {
            assureTimer();
            return Gestartet.GetValueOrDefault();
        }

        #endregion
        #region private methods

        /// <summary>
        /// Ticks that arrive while the stopwatch is not started change nothing. With a 200 ms
        /// period, the tenth-tick rule refreshes the billable share about every 2 seconds, while
        /// duration and value refresh on every tick.
        /// </summary>
        private void refesh(object state)
        {
            if (!Gestartet.GetValueOrDefault())
            {
                return;
            }
            updateDauerAnzeige();
            updateWertInEUR();
            refreshCounter++;
            if (refreshCounter % 10 == 0)
            {
                updateAnzeigeFakturierbareStunden();
            }
        }

        private void updateAnzeigeFakturierbareStunden()
        {
            // The live hours are added to the employee's booked monthly total. If there is no
            // employee, the total is null, which is not equal to 0. The else branch then runs, and
            // the share falls back to 0 through GetValueOrDefault.
            var iststunden     = getDauerInStunden();
            var summeIststunden      = Mitarbeiter?.GetMonatssummeGebuchteStunden() + iststunden;
            if (summeIststunden == 0)
            {
                AnzeigeFakturierbareStunden = $"Noch keine gebuchte Stunden in {DateTime.Now:MMMM yyyy}";
            }
            else
            {
                var summeFakturierbareIststunden = Mitarbeiter?.GetMonatssummeGebuchteStundenFakturierbar()??0;
                // The live hours count as billable only when both the activity and the Tätigkeit
                // are billable. Example: 40 booked, 30 of them billable, and 2 live billable hours
                // give 32 / 42 * 100, which is shown as about 76.2%.
                if (Aktivität?.Fakturierbar ?? false)
                {
                    if (Tätigkeit?.Fakturierbar ?? false)
                    {
                        summeFakturierbareIststunden += iststunden;
                    }
                }
                var anteil = (summeFakturierbareIststunden / summeIststunden * 100).GetValueOrDefault();
                AnzeigeFakturierbareStunden = $"Anteil der fakturierbaren Stunden für {Mitarbeiter?.Kürzel} " +
                                              $"in {DateTime.Now:MMMM yyyy}: {anteil:#,##0.0}%";
            }
        }

        private void removeTimer()
        {
            if (timer == null)
            {
                return;
            }
            // Change(-1, -1) stops further callbacks. Clearing the field lets assureTimer create a
            // fresh timer on the next start.
            timer.Change(-1, -1);
            timer = null;
        }

        private void assureTimer()
        {
            if (timer != null)
            {
                return;
            }
            timer = new Timer(refesh);
            // The first callback comes after 200 ms and then repeats every 200 ms.
            timer.Change(200, 200);
        }

        private void updateWertInEUR()
        {
            if (!Gestartet.GetValueOrDefault()
                || !Beginn.HasValue)
            {
                WertInEUR = null;
                return;
            }
            // A null effective rate makes WertInEUR null. Example: a rate of 90 and 1.5 hours give
            // 135.
            var stundensatz = EffektiverStundensatzInEUR;
            var stunden = getDauerInStunden();
            WertInEUR = stundensatz * stunden;
        }

        private void updateDauerAnzeige()
        {
            if (!Gestartet.GetValueOrDefault()
                || !Beginn.HasValue)
            {
                DauerAnzeige = null;
                return;
            }
            // Whole hours and then whole minutes are peeled off by repeated subtraction, and the
            // remainder is rounded to seconds. Example: 3725.4 s gives 1 hour, 2 minutes and 5.4
            // s, shown as 01:02:05.
            var dauer = (DateTime.Now - Beginn.Value).TotalSeconds;
            var stunden = 0;
            while (dauer > 3600.0)
            {
                stunden++;
                dauer -= 3600.0;
            }
            var minuten = 0;
            while (dauer > 60.0)
            {
                minuten++;
                dauer -= 60.0;
            }
            var sekunden = (int) Math.Round(dauer, 0, MidpointRounding.AwayFromZero);
            DauerAnzeige = $"{stunden:00}:{minuten:00}:{sekunden:00}";
        }

        private decimal getDauerInStunden()
        {
            if (!Gestartet.GetValueOrDefault()
                || !Beginn.HasValue)
            {
                return 0.0M;
            }
            // Same split as updateDauerAnzeige, recombined into decimal hours. Example: 3725.4 s
            // gives 1 + 2/60 + 5/3600, about 1.0347 hours.
            var dauer = (DateTime.Now - Beginn.Value).TotalSeconds;
            var stunden = 0;
            while (dauer > 3600.0)
            {
                stunden++;
                dauer -= 3600.0;
            }
            var minuten = 0;
            while (dauer > 60.0)
            {
                minuten++;
                dauer -= 60.0;
            }
            var sekunden = (int) Math.Round(dauer, 0, MidpointRounding.AwayFromZero);
            return stunden + ((decimal) minuten) / 60 + ((decimal) sekunden) / 3600;
        }

        private void createZeiterfassungseintrag(IObjectAdministration admin)
        {
            // All fields are set inside batch mode, with StopBatchMode in finally so batch mode
            // ends even if an assignment throws. Ende is the current time, and the entry is
            // written with admin set to true.
            var notiz = Charis.Objects.Abstract.Object.NewObjectWithAdmin<Zeiterfassungseintrag>(admin);
            notiz.StartBatchMode();
            try
            {
                notiz.Mitarbeiter = Mitarbeiter;
                notiz.Organisation = Organisation;
                notiz.Aktivität = Aktivität;
                notiz.Tätigkeit = Tätigkeit;
                notiz.Tätigkeitsdetails = Tätigkeitsdetails;
                notiz.Beginn = Beginn;
                notiz.Ende = DateTime.Now;
            }
            finally
            {
                notiz.StopBatchMode();
            }
            notiz.WriteToDatabase(admin: true);
        }

        private void updateMitarbeiter()
        {
            Mitarbeiter =
                Charis.Objects.Abstract.Object.OwnObject<BenutzerspezifischeKonfiguration>()?.Mitarbeiter;
        }

        private void updateMitarbeiterAnzeige()
        {
            // Stored copy of the employee's display text; AllGestartet sorts by it in SQL.
            MitarbeiterAnzeige = Mitarbeiter?.Anzeige;
        }

        #endregion
        #region overrides

        public override decimal? GetEffektiverStundensatzInEUR()
        {
            // The Tätigkeit's own rate takes precedence over the activity's effective rate; the
            // result is null if neither is set.
            return Tätigkeit?.StundensatzInEUR ?? Aktivität?.EffektiverStundensatzInEUR;
        }

        #endregion
    }
}
