/*
 * Internal contract for Feiertag with change hooks for Bezeichnung and the nullable DateTime
 * Datum, each given the previous and new value.
 */
using System;
using System.Net.Mail;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects {
	internal interface IFeiertag {
		void BezeichnungChanged(string previousValue, string newValue);
		void DatumChanged(DateTime? previousValue, DateTime? newValue);
	}
}
