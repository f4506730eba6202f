/*
 * Empty class joining VerwaltungVonBerechtigungenCoreBase with IVerwaltungVonBerechtigungenCore;
 * it adds no members.
 */
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects.Abstract;

namespace de.ixvivia.Panda.Objects.Objects;

public class VerwaltungVonBerechtigungenCore : VerwaltungVonBerechtigungenCoreBase, IVerwaltungVonBerechtigungenCore
{
}
