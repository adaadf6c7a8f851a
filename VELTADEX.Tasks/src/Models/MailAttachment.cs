/*
 * A named in-memory attachment carried inside a MailMessage.
 */
using System.IO;

namespace VELTADEX.Tasks.Models
{
    public sealed class MailAttachment
    {
        public string Name { get; set; }
        public MemoryStream Data { get; set; }
    }
}
