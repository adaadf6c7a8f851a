/*
 * Log entry for a SettlementAlert. The AlertId override adds the foreign key to the
 * SettlementAlert navigation property.
 */
using System.ComponentModel.DataAnnotations.Schema;


namespace VELTADEX.Entities.Settlements
{
    public class SettlementAlertLog : BaseAlertLog
    {

        [ForeignKey("SettlementAlert")]
        public override int? AlertId { get; set; }


        public virtual SettlementAlert SettlementAlert { get; set; }
        
    }
    
}
