using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELTADEX.Documents.Models
{
	/// <summary>
	/// Represents a configuration entity that maps with the "config.DocumentosExternosContextoPropriedade" table.
	/// </summary>
	[Table(name: "DocumentosExternosContextoPropriedade", Schema = "config")]
	public class ImportedDocumentPropertyType : INotifyPropertyChanged
	{
		/// <summary>
		/// Single-character key; the owner kinds in ContextoPropriedade use one-letter codes of
		/// this length.
		/// </summary>
		[Key]
		[MaxLength(length: 1)]
		[Column(name: "ContextoId")]
		public string Id { get; set; }

		/// <summary>
		/// Required and limited to 50 characters; ToString returns it, so list controls display
		/// this text.
		/// </summary>
		[Required]
		[MaxLength(length: 50)]
		[Column(name: "Nome")]
		public string Description { get; set; }

		///<inheritdoc />
		public event PropertyChangedEventHandler PropertyChanged;

		///<inheritdoc />
		public override string ToString()
		{
			return Description;
		}
	}

	/// <summary>
	/// Represents a configuration entity that maps with the "config.DocumentosExternosContextoNegocioTipo" table.
	/// </summary>
	[Table(name: "DocumentosExternosContextoNegocioTipo", Schema = "config")]
	public class ImportedDocumentType : INotifyPropertyChanged
	{
		/// <summary>
		/// Single-character key matching the char values of ContextoNegocioTipo, e.g. 'A' for Ata.
		/// </summary>
		[Key]
		[Column(name: "ContextoId")]
		[MaxLength(length: 1)]
		public string Id { get; set; }

		/// <summary>
		/// One-letter foreign key that EF pairs with the BusinessArea navigation; nullable string,
		/// so a type may have no area.
		/// </summary>
		[Column(name: "ContextoNegocio")]
		[MaxLength(length: 1)]
		public string BusinessAreaId { get; set; }

		/// <summary>
		/// Gets and sets a foreign entity that describes the business area to which this document type belongs to.
		/// </summary>
		public virtual ImportedDocumentBusinessArea BusinessArea { get; set; }

		/// <summary>
		/// Required, at most 50 characters; used as the display text through ToString.
		/// </summary>
		[Required]
		[MaxLength(length: 50)]
		[Column(name: "Nome")]
		public string Description { get; set; }

		///<inheritdoc />
		public event PropertyChangedEventHandler PropertyChanged;

		///<inheritdoc />
		public override string ToString()
		{
			return Description;
		}
	}

	/// <summary>
	/// Represents a configuration entity that maps with the "config.DocumentosExternosContextoNegocio" table.
	/// </summary>
	[Table(name: "DocumentosExternosContextoNegocio", Schema = "config")]
	public class ImportedDocumentBusinessArea : INotifyPropertyChanged
	{
		/// <summary>
		/// One-letter key, the same width as the ContextoNegocio char values 'D', 'S' and 'O'.
		/// </summary>
		[Key]
		[MaxLength(length: 1)]
		[Column(name: "ContextoId")]
		public string Id { get; set; }

		/// <summary>
		/// Required, at most 50 characters; returned by ToString for display.
		/// </summary>
		[Required]
		[MaxLength(length: 50)]
		[Column(name: "Nome")]
		public string Description { get; set; }

		///<inheritdoc />
		public event PropertyChangedEventHandler PropertyChanged;

		///<inheritdoc />
		public override string ToString()
		{
			return Description;
		}
	}
}
