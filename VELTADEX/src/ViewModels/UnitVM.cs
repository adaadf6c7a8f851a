using VELTADEX.Entities.Commonholds;
using VELTADEX.Entities.Insurance;

using System.Collections.Generic;

namespace VELTADEX.ViewModels {
    /// <summary>
    /// View model for Unit.
    /// </summary>
    public class UnitVM {
		/// <summary>
		/// Unit
		/// </summary>
		public UnitCRUD Unit { get; set; }

		/// <summary>
		/// Available Insurance Companies
		/// </summary>
		public IEnumerable<InsuranceCompanyCRUD> InsuranceCompanies { get; set; }
	}
}
