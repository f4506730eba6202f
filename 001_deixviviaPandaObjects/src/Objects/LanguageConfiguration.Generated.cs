/*
 * Internal contract for LanguageConfiguration with two getters, one returning allowed and one
 * returning active Language lists.
 */
using System.Collections.Generic;
using System.Net.Mail;

using de.ixvivia.Charis.Interfaces;
using de.ixvivia.Charis.Objects;
using de.ixvivia.Charis.Tools;

namespace de.ixvivia.Panda.Objects.Objects {
	internal interface ILanguageConfiguration {
		IList<Language> GetAllowedLanguages();
		IList<Language> GetActiveLanguages();
	}
}
