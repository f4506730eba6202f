/*
 * Empty class combining VerwaltungVonEMailPostfächerBase with IVerwaltungVonEMailPostfächer; it
 * adds no members.
 */
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;
using de.ixvivia.Panda.Objects.Names;

namespace de.ixvivia.Panda.Objects.Objects;

public class VerwaltungVonEMailPostfächer : VerwaltungVonEMailPostfächerBase, IVerwaltungVonEMailPostfächer
{
}
