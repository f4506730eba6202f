/*
 * Internal contract for ClockodoProjekt exposing two getters that return lists of Organisation and
 * Aktivität objects.
 */
using System.Collections.Generic;
using System.Net.Mail;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects {
	internal interface IClockodoProjekt {
		IList<Organisation> GetMöglicheOrganisationen();
		IList<Aktivität> GetMöglicheAktivitäten();
	}
}
