/*
 * Empty class that inherits everything from AbwesenheitsartstypBase and adds no members.
 */
using de.ixvivia.Panda.Objects.Names;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Objects;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class Abwesenheitsartstyp : AbwesenheitsartstypBase, IAbwesenheitsartstyp
    {

    }
}
