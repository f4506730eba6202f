/*
 * Provides helpers for building HTML e-mails and cleaning up mail text. CreateMailMessage wraps
 * plain content in an HTML page through ToHtml and fills recipients through AddAddresses.
 * AddAddresses in turn filters every address through IsValidEmail. The remaining string helpers
 * convert line breaks, trim leading and trailing breaks, strip subject prefixes and HTML, and
 * collapse text onto one line. ToHtml and StripHtmlTags reuse these helpers.
 */
using de.ixvivia.Charis.Tools;
using System.Globalization;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;

namespace de.ixvivia.Panda.Objects
{
    public static class MailUtils
    {
        public static MailMessage CreateMailMessage(this Objects.KonfigurationEMailVersand konf, String subject, String content, String to, String cc)
        {
            String? umleitung = konf.AlleEMailVersendungenUmleitenNach;
            MailMessage mailMessage = new()
            {
                Subject = subject,
                Body = konf.ToHtml(content),
                IsBodyHtml = true
            };

            // When the configuration names a redirect target, every message goes only to that
            // target, and the given To and CC recipients are dropped entirely.
            if (String.IsNullOrWhiteSpace(umleitung))
            {
                mailMessage.To.AddAddresses(to);
                if (!String.IsNullOrWhiteSpace(cc))
                {
                    mailMessage.CC.AddAddresses(cc);
                }
            }
            else
            {
                mailMessage.To.AddAddresses(umleitung);
            }

            return mailMessage;
        }

        public static void AddAddresses(this MailAddressCollection collection, String? addresses, Char separatedBy = ';')
        {
            if (String.IsNullOrWhiteSpace(addresses))
            {
                return;
            }

            foreach (String raw in addresses.Contains(separatedBy) ? addresses.Split(separatedBy) : [addresses])
            {
                String trimmed = raw.Trim();
                if (trimmed.IsValidEmail())
                {
                    collection.Add(trimmed);
                }
            }
        }

        public static Boolean IsValidEmail(this String email)
        {
            // Rewrites the domain after the @ into its ASCII form through IdnMapping, so that
            // international domain names pass the simple pattern below.
            static string DomainMapper(Match match)
            {
                IdnMapping idn = new();
                String domainName = idn.GetAscii(match.Groups[2].Value);
                return match.Groups[1].Value + domainName;
            }

            if (string.IsNullOrWhiteSpace(email))
            {
                return false;
            }

            try
            {
                TimeSpan rxTimeout = TimeSpan.FromMilliseconds(200);
                email = Regex.Replace(email, @"(@)(.+)$", DomainMapper, RegexOptions.None, rxTimeout);
            }
            catch (RegexMatchTimeoutException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }

            try
            {
                TimeSpan rxTimeout = TimeSpan.FromMilliseconds(250);
                // Requires exactly one @, no whitespace, and at least one dot after the @. Apart
                // from that, it is only a plausibility check.
                return Regex.IsMatch(
                    email,
                    @"^[^@\s]+@[^@\s]+\.[^@\s]+$",
                    RegexOptions.IgnoreCase,
                    rxTimeout);
            }
            catch (RegexMatchTimeoutException)
            {
                return false;
            }
        }

        public static String ToHtml(this Objects.KonfigurationEMailVersand? konf, String content)
        {
            const String FALLBACK_CSS = "p { font-size: 11pt; }";

            // The CSS falls back to the default both when there is no configuration and when the
            // configured CSS is null or empty.
            string css = konf?.CSSFürUnformatierteEMails ?? FALLBACK_CSS;
            if (string.IsNullOrEmpty(css))
            {
                css = FALLBACK_CSS;
            }

            css = css.ToSingleLine();
            // Line breaks in the content become <br/>, and breaks at the start and end are
            // removed. Null content yields null, which interpolates as an empty body.
            String? body = content?.ToHtmlLineBreaks().TrimLineBreaks();

            return
$@"<html>
    <head>
        <meta charset=""utf-8"">
        <style type=""text/css"">
            {css}
        </style>
    </head>
    <body>
        {body}
    </body>
</html>";
        }

        /// <summary>
        /// Only Environment.NewLine is treated as a separator. Example: on Windows, "a\r\nb"
        /// becomes "&lt;p&gt;a&lt;/p&gt;&lt;p&gt;b&lt;/p&gt;", while a lone "\n" is left untouched.
        /// </summary>
        public static String ToHtmlParagraphs(this String value)
        {
            StringBuilder sb1 = new(value);
            sb1.Replace(Environment.NewLine, @"</p><p>");
            sb1.Insert(0, "<p>");
            sb1.Append("</p>");

            return sb1.ToString();
        }

        public static String ToHtmlLineBreaks(this String value)
        {
            return Regex.Replace(value, @"((\r)?\n)", "<br/>");
        }

        /// <summary>
        /// Removes runs of &lt;br&gt; or &lt;br/&gt; tags, along with the whitespace around them,
        /// from both ends only. Example: "&lt;br/&gt; Hi&lt;br&gt;&lt;br/&gt;" becomes "Hi".
        /// </summary>
        public static String TrimLineBreaks(this String value)
        {
            value = Regex.Replace(value, @"^(\s*(<br/?>)+\s*)+", String.Empty, RegexOptions.IgnoreCase);
            value = Regex.Replace(value, @"(\s*<br/?>)+\s*$", String.Empty, RegexOptions.IgnoreCase);
            return value;
        }

        public static String StripMailSubjectPrefixes(this String value)
        {
            // Removes repeated reply and forward prefixes at the start, ignoring case. Example:
            // "Re: AW: Test" becomes "Test".
            return Regex.Replace(value, @"^(\s*(re|fw|fwd|aw|wg):\s*)+", String.Empty, RegexOptions.IgnoreCase);
        }

        public static String? StripHtmlTags(this String? value)
        {
            String? result = HtmlToText.ConvertHtml(value);
            // A null or whitespace-only conversion result is returned unchanged, without
            // collapsing.
            if (String.IsNullOrWhiteSpace(result))
            {
                return result;
            }

            // Replaces non-breaking spaces with ordinary spaces so that ToSingleLine can collapse
            // them.
            result = Regex.Replace(result!, "\u00A0", " ");
            return result!.ToSingleLine();
        }

        public static String ToSingleLine(this String value)
        {
            // Example: "a\r\n  b" first becomes "a   b", then the collapse step turns it into "a
            // b".
            String result = Regex.Replace(value, @"((\r)?\n)", " ");
            result = Regex.Replace(result, @"( ){2,}", " ");

            // Trim
            result = result.Trim();

            return result;
        }
    }
}
