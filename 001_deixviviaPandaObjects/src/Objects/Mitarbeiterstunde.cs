/*
 * Concrete type that adds nothing to its generated base class.
 */
namespace de.ixvivia.Panda.Objects.Objects
{
    public class Mitarbeiterstunde
        : MitarbeiterstundeBase
        , IMitarbeiterstunde
    {
    }
}
