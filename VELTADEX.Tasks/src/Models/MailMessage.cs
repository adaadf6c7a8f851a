/*
 * Recipients, subject, body, HTML flag and attachments for one mail, handed to a mail action's
 * Run.
 */
using System.Collections.Generic;

namespace VELTADEX.Tasks.Models
{
    public sealed class MailMessage
    {
        public IEnumerable<string> To { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public bool IsBodyHtml { get; set; }
        public IEnumerable<MailAttachment> Attachments { get; set; }
    }
}
