/*
 * Empty class that adds no members to AktivitätTätigkeitBase.
 */
using de.ixvivia.Charis.Objects;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class AktivitätTätigkeit : AktivitätTätigkeitBase, IAktivitätTätigkeit
    {
    }
}
