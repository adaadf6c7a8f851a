/*
 * Abstract base for alert records tied to a commonhold, holding a description, a send type, an
 * advancement value, a contact and a document. SettlementAlert derives from it and adds a holder.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VELTADEX.UTL;

namespace VELTADEX.Entities
{
    public abstract class BaseAlert
    {
        [Key]
        public int Id { get; set; }
    
        public string Description { get; set; }

        /// <summary>
        /// Marked as flags so that values can be combined bitwise. Email is the only member, bit 0
        /// with value 1.
        /// </summary>
        [Flags]
        public enum AlertType
        {
            [Description("Envio de email")]
            Email = 1 << 0
        }

        public AlertType Type { get; set; }

        [ForeignKey("Commonhold")]
        public string CommonholdId { get; set; }

        public int Advancement { get; set; }
        
        public string Contact { get; set; }

        public string Document { get; set; }

        public virtual Commonholds.Commonhold Commonhold { get; set; }
    }
}
