/*
 * Sends stored notifications by email through the configured sending mailbox and records the send
 * time on each one that succeeds. AlleVersenden fetches the released, unsent notifications oldest
 * first. Versenden sends a single notification through the admin's Await and returns any error
 * text. The message field carries a mailbox error string from the private send routine back to
 * Versenden.
 */
namespace de.ixvivia.Panda.Objects.Objects {
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using System.ComponentModel;
   using System.Net.Mail;
   using de.ixvivia.Charis.Conf;
   using de.ixvivia.Charis.Interfaces;
   using de.ixvivia.Charis.Objects.Abstract;

   /// <summary>
   /// Eine Benachrichtigung.
   /// </summary>
   public class Benachrichtigung
      : BenachrichtigungBase, IBenachrichtigung {

      #region fields

      /// <summary>
      /// Holds the mailbox's error text from the last send attempt; it stays null when the send
      /// succeeds.
      /// </summary>
      private string message;
      #endregion

      #region static methods

      /// <summary>
      /// Meldet alle Benachrichtigungen zum Versenden an.
      /// </summary>
      public static void AlleVersenden() {
         var benachrichtigungen = getListOfToBeSent();
         if (benachrichtigungen == null) return;

         // Notifications are sent in creation order. If one throws, for example because it has no
         // recipient, it is skipped and the later ones are still sent; the first error is thrown
         // afterwards.
         Exception? fehler = null;
         foreach (var benachrichtigung in benachrichtigungen) {
            try {
               benachrichtigung.versenden();
            } catch (Exception ex) {
               fehler ??= ex;
            }
         }
         if (fehler != null) throw fehler;
      }

      private static IList<Benachrichtigung> getListOfToBeSent() {
         // Selects only notifications released for sending whose VersendetAm is still empty. A
         // mailbox error leaves VersendetAm unset, so that notification is selected again on the
         // next run.
         var result = ObjectsUsingSql(
             $@"select
   {BenachrichtigungBase.GetColumnNamesAsString("x")}
from
   {BenachrichtigungBase.TableName} x
where
   x.{Names.Attributes.Benachrichtigung.ZumVersandFreigegeben}=1
   and x.{Names.Attributes.Benachrichtigung.VersendetAm} is null
order by
   x.CreatedOn"
         );
         return result;
      }
      #endregion

      #region methods

      public override string Versenden(IObjectAdministration admin) {
         // The field is cleared first so that an error from an earlier call is not returned again.
         message = null;

         // Notifications that are not released are refused with a message and are never sent.
         if (ZumVersandFreigegeben != true) return "Diese Benachrichtigung ist nicht zum Versand freigegeben.";

         admin.Await(versenden);

         return message;
      }

      private void versenden(BackgroundWorker? worker = null) {
         // These checks throw instead of setting message. In AlleVersenden the thrown exceptions
         // are collected, while a mailbox error string is not treated as a failure there.
         if (string.IsNullOrWhiteSpace(EmpfängerEMailAdresse)) throw new Exception("EmpfängerEMailAdresse fehlt");

         var konfiguration = de.ixvivia.Charis.Objects.Abstract.Object.AssureObject<KonfigurationEMailVersand>();
         if (konfiguration?.EMailPostfachFürVersand == null) throw new Exception("KonfigurationEMailVersand fehlt");

         var mail = MailUtils.CreateMailMessage(konfiguration, Betreff ?? "", Nachricht ?? "", EmpfängerEMailAdresse, WeitereEmpfängerEMailAdressen);

         var error = konfiguration.EMailPostfachFürVersand.Send(mail);
         if (!string.IsNullOrEmpty(error)) {
            message = error;
            return;
         }

         // The send time is stored only after the mailbox reports no error.
         VersendetAm = DateTime.Now;
         WriteToDatabase(true);
      }
      #endregion
   }
}
