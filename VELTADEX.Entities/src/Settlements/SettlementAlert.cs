/*
 * Alert for a settlement that adds the holder it concerns to the BaseAlert fields.
 */
using System.ComponentModel.DataAnnotations.Schema;


namespace VELTADEX.Entities.Settlements
{
    public class SettlementAlert : BaseAlert
    {
                
        [ForeignKey("Holder")]
        public int HolderId { get; set; }

        public virtual People.Holder Holder { get; set; }
        
    }
    
}
