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


		public ContextoPropriedade? Owner { get; set; }

		/// <summary>
		/// The enum is stored as a single character; reading it with Owner null throws on the cast.
		/// </summary>
		internal string OwnerAsString
		{
			get { return ((char) Owner).ToString(); }

			set
			{
				if (value != null)
				{
					// Only the first character is used; an empty string throws.
					Owner = (ContextoPropriedade) value[0];
				}
			}
		}

		public int? Version { get; set; }

		public bool IsMaxVersion { get; set; }

		// -

		public ContextoNegocioTipo? Context { get; set; }

		internal string ContextAsString
		{
			get { return ((char) Context).ToString(); }

			set
			{
				if (value != null)
				{
					Context = (ContextoNegocioTipo) value[0];
				}
			}
		}
	}
}
