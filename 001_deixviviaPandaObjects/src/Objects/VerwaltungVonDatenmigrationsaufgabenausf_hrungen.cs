/*
 * Declares VerwaltungVonDatenmigrationsaufgabenausführungen without members of its own; it
 * inherits its base class and declares the matching interface.
 */
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.Names;

namespace de.ixvivia.Panda.Objects.Objects;

public class VerwaltungVonDatenmigrationsaufgabenausführungen : VerwaltungVonDatenmigrationsaufgabenausführungenBase, IVerwaltungVonDatenmigrationsaufgabenausführungen
{
}
