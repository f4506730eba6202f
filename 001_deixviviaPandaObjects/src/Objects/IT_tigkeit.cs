/*
 * Declares two internal change handlers, each given a bool? flag's previous and new value, null
 * included.
 */
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    internal interface ITätigkeit {
        // Interface of: Event handlers
        void AktivChanged(bool? previousValue, bool? newValue);
        void FakturierbarChanged(bool? previousValue, bool? newValue);
    }
}
