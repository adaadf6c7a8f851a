using System;

namespace VELTADEX.ViewModels {
	/// <summary>
	/// List View Model for interventions.
	/// </summary>
	public class InterventionListViewModel {
		/// <summary>
		/// Intervention ID
		/// </summary>
		public Int32 Id { get; set; }
		/// <summary>
		/// Intervention type.
		/// </summary>
		public Types Type { get; set; }
		/// <summary>
		/// Commonhold Name
		/// </summary>
		public String Commonhold { get; set; }
		/// <summary>
		/// Intervention Priority
		/// </summary>
		public String Priority { get; set; }
		/// <summary>
		/// Intervention StatusId
		/// </summary>
		public Int32 StatusId { get; set; }
		/// <summary>
		/// Intervention Status
		/// </summary>
		public String Status { get; set; }
		/// <summary>
		/// Technician ID
		/// </summary>
		public String Technician { get; set; }
		/// <summary>
		/// User ID
		/// </summary>
		public String User { get; set; }
		/// <summary>
		/// Claimant ID
		/// </summary>
		public String Claimant { get; set; }
		/// <summary>
		/// Intervention Creation Data
		/// </summary>
		public DateTime CreationDate { get; set; }
		/// <summary>
		/// Intervention Age
		/// </summary>
		public Int32 AgeInDays { get; set; }

		/// <summary>
		/// Intervention Type.
		/// </summary>
		public enum Types {
			/// <summary>
			/// Internal Intervention.
			/// </summary>
			Internal = 0,
			/// <summary>
			/// External Intervention.
			/// </summary>
			External = 1
		}
	}
}
