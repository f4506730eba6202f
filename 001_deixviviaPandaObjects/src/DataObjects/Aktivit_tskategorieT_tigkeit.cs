/*
 * Flat record carrying the Loids of the two referenced objects, or null when a reference is unset.
 */
using System;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.DataObjects
{
    public partial class AktivitätskategorieTätigkeit : DataObject
    {
        public Guid? Aktivitätskategorie { get; set; }
        public Guid? Tätigkeit { get; set; }
    }
}
