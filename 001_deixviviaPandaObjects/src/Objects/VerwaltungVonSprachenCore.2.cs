/*
 * Adds no members of its own; all behaviour comes from VerwaltungVonSprachenCoreBase.
 */
namespace de.ixvivia.Panda.Objects.Objects
{
    public class VerwaltungVonSprachenCore : VerwaltungVonSprachenCoreBase, IVerwaltungVonSprachenCore
    {
    }
}
