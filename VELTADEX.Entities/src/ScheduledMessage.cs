/*
 * Describes one outgoing message: sender, recipient, subject, body, an HTML flag and a type.
 * Attachments are listed, each with a name and its raw bytes.
 */
using System;
using System.Collections.Generic;
using VELTADEX.Contracts.Email;
using VELTADEX.Entities.Interfaces;

namespace VELTADEX.Entities
{
    public class ScheduledMessage
    {
        public enum Types
        {
            Email
        }

        public MailSenders From { get; set; }

        public string To { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public bool IsBodyHtml { get; set; }

        public Types Type { get; set; }

        /// <summary>
        /// Starts as an empty list, so callers can enumerate it without a null check unless it is
        /// set to null.
        /// </summary>
        public IEnumerable<ScheduledMessageAttachment> Attachments { get; set; } = new List<ScheduledMessageAttachment>();

    }

    public class ScheduledMessageAttachment
    {
        public string Name { get; set; }
        public byte[] Data { get; set; }
    }
}
