using System.Collections.Generic;

namespace de.ixvivia.Panda.Objects.Objects
{
    /// <summary>
    /// Reference to an employee; the choice list includes departed staff.
    /// </summary>
    public class Mitarbeiterverweis
        : MitarbeiterverweisBase
        , IMitarbeiterverweis
    {
        #region overrides

        public override IList<Mitarbeiter> GetMöglicheMitarbeiter()
        {
            // auchAusgetretene is true so existing references to departed staff stay
            // selectable.
            return Mitarbeiter.AllObjects(suchbegriff: null, abteilung: null, von: null, bis: null, auchFremd: true, auchAusgetretene: true);
        }

        #endregion
    }
}
