using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using System.Text;

namespace VELTADEX.Contracts.Email
{
    /// <summary>
    /// As caixas de correio em nome das quais se envia.
    /// </summary>
    public enum MailSenders
    {
        Default,
        SollatiaGeral,
        SollatiaServico,
        VELTADEX
    }

    /// <summary>
    /// Envia uma mensagem de correio.
    /// </summary>
    public interface ISmtpClient
    {
        void Send((string address, string displayName) from, IEnumerable<(string address, string displayName)> to,
            IEnumerable<(string address, string displayName)> bcc, string subject, string body, bool isHtml,
            IEnumerable<(string attachmentName, MemoryStream attachment)> attachments = null);
    }

    /// <summary>
    /// Cliente de correio sobre o SmtpClient, configurado pela secção system.net/mailSettings do
    /// ficheiro de configuração (servidor, ou pasta de recolha, e remetente por omissão).
    /// </summary>
    public class MailClient : ISmtpClient
    {
        public static ISmtpClient GetSollatiaEmailClient() => new MailClient();

        public void Send((string address, string displayName) from, IEnumerable<(string address, string displayName)> to,
            IEnumerable<(string address, string displayName)> bcc, string subject, string body, bool isHtml,
            IEnumerable<(string attachmentName, MemoryStream attachment)> attachments = null)
        {
            using (var message = new MailMessage { Subject = subject, Body = body, IsBodyHtml = isHtml, BodyEncoding = Encoding.UTF8 })
            using (var client = new SmtpClient())
            {
                // Sem remetente fica o da configuração (mailSettings/smtp from).
                if (!string.IsNullOrEmpty(from.address))
                    message.From = new MailAddress(from.address, from.displayName);
                foreach (var (address, displayName) in to)
                    message.To.Add(new MailAddress(address, displayName));
                foreach (var (address, displayName) in bcc ?? new List<(string, string)>())
                    message.Bcc.Add(new MailAddress(address, displayName));
                foreach (var (name, stream) in attachments ?? new List<(string, MemoryStream)>())
                    message.Attachments.Add(new Attachment(stream, name));
                // A pasta de recolha pode vir relativa à pasta do programa; lida da secção, pois o
                // SmtpClient do Mono não toma da configuração o deliveryMethod nem a pasta.
                var section = (System.Net.Configuration.SmtpSection)System.Configuration.ConfigurationManager.GetSection("system.net/mailSettings/smtp");
                if (section?.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
                {
                    client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                    client.PickupDirectoryLocation = Directory.CreateDirectory(
                        Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, section.SpecifiedPickupDirectory.PickupDirectoryLocation)).FullName;
                }
                client.Send(message);
            }
        }
    }
}
