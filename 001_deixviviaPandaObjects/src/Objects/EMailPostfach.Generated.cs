/*
 * Internal contract for EMailPostfach with three string change hooks, each receiving the previous
 * and new value of Bezeichnung, Servername or Benutzername.
 */
using System.Net.Mail;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects {
	internal interface IEMailPostfach {
		void BezeichnungChanged(string previousValue, string newValue);
		void ServernameChanged(string previousValue, string newValue);
		void BenutzernameChanged(string previousValue, string newValue);
	}
}
