/*
 * Loads a staff member's working-time models newest first and keeps a model's derived fields in
 * step with its per-weekday target hours. A new model gets a default annual leave from the
 * configuration (30 if none is set) and one target-hours entry per weekday. Update also runs after
 * the base class's subsequent tasks. It fills in the default leave, sums the weekly hours, counts
 * the working days, and then prorates the contractual annual leave; that last step relies on the
 * working-day count computed just before it.
 */
namespace de.ixvivia.Panda.Objects.Objects {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using de.ixvivia.Charis.Objects.Objects;
    using de.ixvivia.Charis.Objects.Interfaces;
    using de.ixvivia.Charis.Interfaces;
    using de.ixvivia.Charis.Tools;
    using de.ixvivia.Charis.Conf;
    using de.ixvivia.Charis.Conf.Interfaces;
    using de.ixvivia.Charis.Objects.Abstract;
    using Names = de.ixvivia.Panda.Objects.Names;
    /// <summary>
    /// Ein Arbeitszeitmodell.
    /// </summary>
    public class Arbeitszeitmodell
       : ArbeitszeitmodellBase, IArbeitszeitmodell {
       
       #region static methods

       /// <summary>
       /// Liefert alle Arbeitszeitmodelle des Mitarbeiters: sortiert nach Gültig von/Gültig bis absteigend (neue zuerst).
       /// </summary>
       public static IList<Arbeitszeitmodell> AllObjects(int? mitarbeiterId) {
          // With no id the method returns null, not an empty list, so callers must check for null.
          if (!mitarbeiterId.HasValue) return null;

          // The id is written into the SQL as a number. Rows with the same valid-from date are
          // ordered by the later valid-to first.
          var result = ObjectsUsingSql<Arbeitszeitmodell>(
             $@"select
    {ArbeitszeitmodellBase.GetColumnNamesAsString("x")}
from
    {ArbeitszeitmodellBase.TableName} x
where
    x.{Panda.Objects.Names.Attributes.Arbeitszeitmodell.Mitarbeiter}={mitarbeiterId.Value}
order by
    x.{Panda.Objects.Names.Attributes.Arbeitszeitmodell.GültigVon} desc,
    x.{Panda.Objects.Names.Attributes.Arbeitszeitmodell.GültigBis} desc"
          );
          return result;
       }
       #endregion
    
       #region methods

       /// <summary>
       /// The order matters because the leave proration reads AnzahlArbeitstage, which
       /// updateAnzahlArbeitstage sets just before it, and Standardjahresurlaubsanspruch, which the
       /// first step fills in if it is missing.
       /// </summary>
       public void Update() {
          assureStandardjahresurlaubsanspruch();
          updateWochensollarbeitsstunden();
          updateAnzahlArbeitstage();
          updateVertraglicherJahrsurlaubsanspruch();
       }

       public override void ExecuteSubsequentTasks() {
          base.ExecuteSubsequentTasks();
          Update();
       }

       public override void InitializeNewObject() { 
          base.InitializeNewObject();

          // The default leave is set before the weekday entries are created, so it exists even
          // when no weekdays are found and the method returns early.
          assureStandardjahresurlaubsanspruch();
          
          var all = de.ixvivia.Charis.Objects.Abstract.Object.AllObjects<Wochentag>();
          if (all == null) return;

          foreach (var wochentag in all) {
             var neu = NewComposition<Wochentagssollarbeitsstunde>(Names.Attributes.Wochentagssollarbeitsstunde.Arbeitszeitmodell);
             neu.Wochentag = wochentag;
             // A weekday whose index is below 6 gets 8 target hours. Every other weekday gets 0,
             // which later counts as a non-working day.
             neu.SollArbeitsstunden = wochentag.Index < 6 ? 8 : 0;
             neu.WriteToDatabase(true);
          }
       }

       private void updateVertraglicherJahrsurlaubsanspruch() {
          var konfigurationEmploy = de.ixvivia.Charis.Objects.Abstract.Object.AssureObject<KonfigurationEmploy>();
          
          var anzahlArbeitstage = konfigurationEmploy?.Standardanzahlarbeitstage ?? 5;
          var standardjahresurlaubsanspruch = Standardjahresurlaubsanspruch ?? konfigurationEmploy?.Standardjahresurlaubsanspruch ?? 30;
          // The entitlement is prorated by working days, for example 4 working days over a
          // standard of 5, times 30 days, gives 24. If AnzahlArbeitstage is not set, it counts as
          // 0, which gives 0.
          decimal vertraglicherJahresurlaubsanspruch = ((decimal?)AnzahlArbeitstage ?? 0) / anzahlArbeitstage;
          VertraglicherJahresurlaubsanspruch = vertraglicherJahresurlaubsanspruch * standardjahresurlaubsanspruch;
       }

       private void assureStandardjahresurlaubsanspruch() {
          if (Standardjahresurlaubsanspruch.HasValue) return;

          var anzahlArbeitstage = de.ixvivia.Charis.Objects.Abstract.Object.AssureObject<KonfigurationEmploy>()?.Standardjahresurlaubsanspruch ?? 30;
          Standardjahresurlaubsanspruch = anzahlArbeitstage;
       }

       private void updateAnzahlArbeitstage() {
          var wochentagssollarbeitsstunden = Wochentagssollarbeitsstunden;
          if (wochentagssollarbeitsstunden == null) {
             AnzahlArbeitstage = 0;
             return;
          }

          // Only days with more than 0 target hours count. Days with null hours fail the
          // comparison and are not counted, for example hours of 8,8,8,8,4,0,0 give 5.
          var result = wochentagssollarbeitsstunden.Where(x => x.SollArbeitsstunden > 0).Count();
          AnzahlArbeitstage = result;
       }

       private void updateWochensollarbeitsstunden() {
          var wochentagssollarbeitsstunden = Wochentagssollarbeitsstunden;
          if (wochentagssollarbeitsstunden == null) {
             Wochensollarbeitsstunden = 0;
             return;
          }

          // Null hours count as 0, so the example hours 8,8,8,8,4,0,0 sum to 36.
          var result = wochentagssollarbeitsstunden.Sum(x => x.SollArbeitsstunden ?? 0);
          Wochensollarbeitsstunden = result;
       }
       #endregion
    }
}
