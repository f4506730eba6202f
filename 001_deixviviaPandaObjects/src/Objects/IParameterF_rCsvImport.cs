/*
 * Declares an empty internal interface with no members to implement.
 */
namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IParameterFürCsvImport {
    }
}
