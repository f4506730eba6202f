/*
 * Supplies as its stopwatch list exactly the stopwatches that Stoppuhr.AllGestartet returns.
 */
using System.Collections.Generic;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class VerwaltungVonStoppuhren : VerwaltungVonStoppuhrenBase, IVerwaltungVonStoppuhren
    {
        public override IList<Stoppuhr> GetStoppuhren()
        {
            return Stoppuhr.AllGestartet();
        }
    }
}
