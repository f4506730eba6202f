/*
 * Concrete, instantiable type that adds no members to its abstract base or interface.
 */
namespace de.ixvivia.Panda.Objects.Objects
{
    public class Tätigkeitsstunde
        : TätigkeitsstundeBase
        , ITätigkeitsstunde
    {
    }
}
