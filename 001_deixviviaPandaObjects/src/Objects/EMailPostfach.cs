namespace de.ixvivia.Panda.Objects.Objects {
   using System;
   using System.Linq;
   using de.ixvivia.Charis.Objects.Objects;
   using de.ixvivia.Charis.Objects.Interfaces;
   using de.ixvivia.Charis.Interfaces;
   using de.ixvivia.Charis.Tools;
   using de.ixvivia.Charis.Conf;
   using de.ixvivia.Charis.Conf.Interfaces;
   using de.ixvivia.Charis.Objects.Abstract;
   using de.ixvivia.Charis.Conf.Tracing;
   using System.Net.Mail;
   using System.Net.Security;
   using System.Reflection;
   using System.Security.Cryptography.X509Certificates;

   /// <summary>
   /// Ein EMailPostfach.
   /// </summary>
   public class EMailPostfach
      : EMailPostfachBase, IEMailPostfach {

      #region methods

      public string GetDomain() {
         if (Benutzername?.Contains("\\") ?? false) return Benutzername.Split('\\')[0];

         return string.Empty;
      }

      public string GetBenutzername() {
         // Returns the second backslash-separated part, so "a\b\c" gives "b". Without a backslash
         // the whole name is returned.
         if (Benutzername?.Contains("\\") ?? false) return Benutzername.Split('\\')[1];

         return Benutzername;
      }

      /// <returns>Bei Erfolg null, andernfalls eine Fehlermeldung.</returns>
      public string? Send(MailMessage mail) {
         // Bezeichnung becomes the sender address, so it must be present before anything is sent.
         if (string.IsNullOrWhiteSpace(Bezeichnung)) return "Bezeichnung darf nicht leer sein.";
         if (string.IsNullOrWhiteSpace(Servername)) return "Servername darf nicht leer sein.";

         try {
            mail.From = new MailAddress(Bezeichnung!);
            using (var client = new SmtpClient()) {
               client.Host = Servername!;
               // Port 587 is used when no SMTP port is set.
               client.Port = SmtpPortnummer ?? 587;
               client.Credentials = new System.Net.NetworkCredential(GetBenutzername(), Passwort, GetDomain());
               client.EnableSsl = SMTPTLSVerschlüsselung.IsTrue();
               // ServicePointManager's callback is static, so setting it affects certificate
               // checks for the whole process.
               System.Net.ServicePointManager.ServerCertificateValidationCallback = certificateValidationCallback;
               client.Send(mail);
            }
         } catch (System.Exception exception) {
            // The inner exception's message is preferred because it usually names the actual SMTP
            // or network cause.
            return exception.InnerException?.Message ?? exception.Message;
         }
         return null;
      }
      public void BezeichnungChanged(string? previousValue, string? newValue) {
         updateAnzeige();
      }

      public void ServernameChanged(string? previousValue, string? newValue) {
         updateAnzeige();
      }

      public void BenutzernameChanged(string? previousValue, string? newValue) {
         updateAnzeige();
      }

      private void updateAnzeige() {
         if (!string.IsNullOrWhiteSpace(Bezeichnung)) {
            Anzeige = Bezeichnung;
            return;
         }

         if (!string.IsNullOrWhiteSpace(Benutzername) && Benutzername.Contains("@")) {
            Anzeige = Benutzername;
            return;
         }
         Anzeige = Benutzername + "@" + Servername;
      }

      private static bool certificateValidationCallback(object sender, X509Certificate? certificate, X509Chain? chain, SslPolicyErrors sslpolicyerrors) {
         Log.Debug($"{MethodBase.GetCurrentMethod()?.Fullname()}: {certificate?.Subject} {sslpolicyerrors}");

         // A certificate is accepted only when there are no policy errors; every check is logged
         // at debug level.
         return sslpolicyerrors == SslPolicyErrors.None;
      }
      #endregion
   }
}
