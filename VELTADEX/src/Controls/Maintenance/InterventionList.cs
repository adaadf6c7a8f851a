/*
 * Builds a filterable binding list of intervention view models by adding each given item in order
 * when the list is constructed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using VELTADEX.ViewModels;
using VELTADEX.Controls.Maintenance;
using VELTADEX.Controls.Helper;
using VELTADEX.Controls;

namespace VELTADEX.Controls.Maintenance
{
    public class InterventionList : FilteredBindingList<InterventionListViewModel>
    {
        public InterventionList(IList<InterventionListViewModel> data) : base()
        {
            // A null or empty input leaves the list empty instead of throwing.
            if (data != null && data.Count > 0)
                foreach (InterventionListViewModel d in data)
                    Add(d);
        }
    }
}
