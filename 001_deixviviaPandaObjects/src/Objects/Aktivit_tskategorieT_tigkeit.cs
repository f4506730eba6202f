/*
 * Empty class that adds no members to AktivitätskategorieTätigkeitBase.
 */
using de.ixvivia.Charis.Objects;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class AktivitätskategorieTätigkeit : AktivitätskategorieTätigkeitBase, IAktivitätskategorieTätigkeit
    {
    }
}
