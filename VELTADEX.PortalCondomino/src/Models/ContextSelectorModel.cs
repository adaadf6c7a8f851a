/*
 * Holds the commonholds a user can choose from and the value currently selected.
 */
using VELTADEX.PortalCondomino.AdminClient.Models;
using System.Collections.Generic;

namespace VELTADEX.PortalCondomino.Models
{
    public class ContextSelectorModel
    {
        public IEnumerable<CommonholdKey> Commonholds { get; set; }
        public string SelectedValue { get; set; }
    }
}
