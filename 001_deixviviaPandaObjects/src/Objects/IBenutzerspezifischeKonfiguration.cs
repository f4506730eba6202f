/*
 * Declares an internal interface with no members to implement here.
 */
namespace de.ixvivia.Panda.Objects.Objects {
    internal interface IBenutzerspezifischeKonfiguration {
    }
}
