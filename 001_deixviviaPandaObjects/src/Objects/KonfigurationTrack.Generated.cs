/*
 * Internal contract for KonfigurationTrack with one getter that returns a list of Mitarbeiter
 * objects.
 */
using System.Collections.Generic;
using System.Net.Mail;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects {
	internal interface IKonfigurationTrack {
		IList<Mitarbeiter> GetMöglicheMitarbeiter();
	}
}
