/*
 * Keeps the display text of a holiday in the form "name (dd.MM.yyyy)". It is rebuilt whenever the
 * date or the name changes.
 */
namespace de.ixvivia.Panda.Objects.Objects {
    using System;
    using de.ixvivia.Charis.Objects.Objects;
    using de.ixvivia.Charis.Objects.Interfaces;
    using de.ixvivia.Charis.Interfaces;
    using de.ixvivia.Charis.Tools;
    using de.ixvivia.Charis.Conf;
    using de.ixvivia.Charis.Conf.Interfaces;
    using de.ixvivia.Charis.Objects.Abstract;
    /// <summary>
    /// Ein Feiertag.
    /// </summary>
    public class Feiertag
       : FeiertagBase, IFeiertag {
       
       #region methods

       public void DatumChanged(DateTime? previousValue, DateTime? newValue) {
          updateAnzeige();
       }

       public void BezeichnungChanged(string? previousValue, string? newValue) {
          updateAnzeige();
       }

       private void updateAnzeige() {
          // A null Datum formats as an empty string, so a holiday named "X" without a date shows
          // as "X ()".
          Anzeige = $"{Bezeichnung} ({Datum:dd.MM.yyyy})";
       }
       #endregion
    }
}
