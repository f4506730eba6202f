/*
 * Internal contract for Kunde with change hooks for Debitor and Name and getters for Kurzform and
 * a nullable NameBearbeitbar flag.
 */
using System.Net.Mail;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects {
	internal interface IKunde {
		void DebitorChanged(string previousValue, string newValue);
		void NameChanged(string previousValue, string newValue);
		string GetKurzform();
		bool? GetNameBearbeitbar();
	}
}
