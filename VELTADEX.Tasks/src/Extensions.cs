/*
 * Extension methods that turn a ScheduledMessage into the plain tuples a mail sender needs:
 * sender, recipients, a fixed blind-copy recipient and attachment streams. Each method only reads
 * the message and builds new values.
 */
using System.Linq;
using System.Net.Mail;
using VELTADEX.Contracts.Email;
using VELTADEX.Entities;

namespace VELTADEX.Tasks
{
    public static class Extensions
    {
        /// <summary>
        /// Any From value other than the two handled senders returns two empty strings.
        /// </summary>
        public static (string address, string displayName) GetSender(this ScheduledMessage message)
        {
            string senderAddress = string.Empty;
            string senderName = string.Empty;
            switch (message.From)
            {
                case MailSenders.SollatiaGeral:
                    senderAddress = "geral@condominios.example";
                    senderName = "Administração de Condomínios";
                    break;
                case MailSenders.SollatiaServico:
                    senderAddress = "servico@condominios.example";
                    senderName = "Administração de Condomínios";
                    break;
                default:
                    break;
            }
            
            return (senderAddress, senderName);
        }

        public static System.Collections.Generic.IEnumerable<(string address, string displayName)> GetReceipients(this ScheduledMessage message)
        {
            // A null or empty To yields an empty list rather than null.
            if (string.IsNullOrEmpty(message.To))
            {
                return new System.Collections.Generic.List<(string address, string displayName)>();
            }

            // Commas and semicolons both separate addresses, and each piece serves as both address
            // and display name, so "a;b" yields (a, a) and (b, b).
            var emails = message.To.Split(',', ';');
            return emails.Select(x => (x, x));
        }

        public static System.Collections.Generic.IEnumerable<(string address, string displayName)> GetBcc(this ScheduledMessage message)
        {
           // Every message gets the same single blind-copy recipient.
           return new System.Collections.Generic.List<(string address, string displayName)>()
           {
               ("no.reply@condominios.example",  "Administração de Condomínios")
           };
        }

        public static System.Collections.Generic.IEnumerable<(string attachmentName, System.IO.MemoryStream attachment)> GetAttachments(this ScheduledMessage message)
        {
            var attachments = new System.Collections.Generic.List<(string attachmentName, System.IO.MemoryStream attachment)>();
            // A null Attachments yields an empty list; otherwise each attachment's bytes are
            // wrapped in a new MemoryStream.
            if (message.Attachments != null)
            {
                foreach (var attachment in message.Attachments)
                {
                    attachments.Add((attachment.Name, new System.IO.MemoryStream(attachment.Data)));
                }
            }

            return attachments;

        }
    }
}
