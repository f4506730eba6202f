/*
 * Concrete type created by the base class's static finders and NewObject. It adds no members of
 * its own.
 */
using System.Data.Common;

using de.ixvivia.Charis.Objects.Abstract;
using de.ixvivia.Charis.Conf;
using de.ixvivia.Charis.Conf.Tracing;
using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

using de.ixvivia.Panda.Objects.DataObjects;

namespace de.ixvivia.Panda.Objects.Objects;

public class VerwaltungVonSprachenCore : VerwaltungVonSprachenCoreBase
{
}
