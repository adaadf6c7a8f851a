/*
 * Holds a document's identity, version, owner and context together with the condominium, assembly
 * and payer it is filed under. Owner and Context each also have an internal string form that
 * stores only one character.
 */
using System;
using VELTADEX.DTO;

namespace VELTADEX.Documents
{
	public class DocumentByAssembleia
	{
		public CondominioKey Condominio { get; set; }
		public AssembleiaKey Assembleia { get; set; }
		public Pagador Pagador { get; set; }

		// - Document

		public int? ID { get; set; }
		public string ExternalID { get; set; }
		public string OwnerID { get; set; }
		public string Name { get; set; }
		public DateTime? DateEntry { get; set; }
		public DateTime? DateCreation { get; set; }


		public DocumentContextProperty Owner { get; set; }

		/// <summary>
		/// The value is stored as a single character; reading it with Owner null throws.
		/// </summary>
		internal string OwnerAsString
		{
			get { return Owner.ToString(); }

			set
			{
				// A null value leaves Owner unchanged. Only the first character is passed to
				// FromInt32, so an empty string throws.
				if (value != null)
				{
					Owner = DocumentContextProperty.FromInt32(value[0]);
				}
			}
		}

		public int? Version { get; set; }

		public bool IsMaxVersion { get; set; }

		// -

		public DocumentContextType Context { get; set; }

		internal string ContextAsString
		{
			get { return Context.ToString(); }

			set
			{
				if (value != null)
				{
					// As with OwnerAsString, null is ignored and an empty string throws on
					// value[0].
					Context = DocumentContextType.FromInt32(value[0]);
				}
			}
		}
	}
}
