using System;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects {
    /// <summary>
    /// Contract for an organisation.
    /// </summary>
    internal interface IOrganisation {
        // Interface of: Event handlers
        void NameChanged(string previousValue, string newValue);

        // Interface of: Instance methods and properties

        // Available methods and properties (excluding inherited ones):
        Decimal? GetEffektiverStundensatzInEUR();
    }
}
