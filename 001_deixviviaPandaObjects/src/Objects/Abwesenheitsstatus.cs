/*
 * Empty class that adds no members to AbwesenheitsstatusBase.
 */
using de.ixvivia.Charis.Objects;

namespace de.ixvivia.Panda.Objects.Objects
{
    public class Abwesenheitsstatus : AbwesenheitsstatusBase, IAbwesenheitsstatus
    {
    }
}
