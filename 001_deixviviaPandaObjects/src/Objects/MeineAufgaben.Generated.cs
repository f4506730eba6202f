/*
 * Internal contract for MeineAufgaben with two nullable int getters for task counts.
 */
using System.Net.Mail;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects {
	internal interface IMeineAufgaben {
		int? GetAnzahlAufgabenInMeineAbwesenheitsaufgaben();
		int? GetSummeAllerMeinerAufgaben();
	}
}
