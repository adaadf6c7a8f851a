using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELTADEX.Documents.Models
{
	/// <summary>
	/// Represents an entity that maps with a "doc.DocumentosExternos" table.
	/// </summary>
	[Table(name: "DocumentosExternos", Schema = "doc")]
	public class ImportedDocument : INotifyPropertyChanged
	{
		#region Identifier

		/// <summary>
		/// Identity column: the database assigns the value on insert, so any value set before
		/// saving is not stored.
		/// </summary>
		[Key]
		[DatabaseGenerated(databaseGeneratedOption: DatabaseGeneratedOption.Identity)]
		[Column(name: "DocumentoID")]
		public int Id { get; set; }

		#endregion

		#region General Info

		/// <summary>
		/// Required location of the file; it is stored with no length limit, unlike the one-letter
		/// code columns.
		/// </summary>
		[Required]
		[Column(name: "Localizacao")]
		public string PathInRepository { get; set; }

		/// <summary>
		/// Gets and sets the variable that represents the version of the document
		/// stored.
		/// </summary>
		[Required]
		[Column(name: "Versao")]
		public int Version { get; set; }

		/// <summary>
		/// Gets and sets the variable that represents the DateTime the current
		/// document was created.
		/// </summary>
		[Required]
		[Column(name: "DataEntrada")]
		public DateTime CreatedOn { get; set; }

		#endregion

		#region Relationship Info

		/// <summary>
		/// Gets and sets a reference to an "OwnerType" entity.
		/// </summary>
		[Required]
		[Column(name: "Propriedade")]
		[MaxLength(length: 1)]
		public string OwnerTypeId { get; set; }

		/// <summary>
		/// Gets and sets a foreign entity that describes the type of domain this document
		/// belongs to.
		/// </summary>
		public virtual ImportedDocumentPropertyType OwnerType { get; set; }

		/// <summary>
		/// Gets and sets the dependent key for the ownership of this document.
		/// </summary>
		[Column(name: "IDProprietario")]
		[MaxLength(length: 10)]
		public string OwnerId { get; set; }

		/// <summary>
		/// Gets and sets the foreign key that relates the type of the Document.
		/// </summary>
		[Required]
		[Column(name: "Tipo")]
		[MaxLength(length: 1)]
		public string TypeId { get; set; }

		/// <summary>
		/// Gets and sets a foreign entity that describes the current's document type.
		/// </summary>
		public virtual ImportedDocumentType Type { get; set; }

		#endregion

		#region Holder/Commonhold Related

		/// <summary>
		/// Gets and sets the commonhold code/ identifier.
		/// </summary>
		[Required]
		[Column(name: "CodCondominio")]
		[MaxLength(length: 4)]
		public string CommonholdId { get; set; }

		/// <summary>
		/// Gets and sets a foreign code that relates this document with an Holder.
		/// </summary>
		[Column(name: "CodPagador")]
		public int? HolderId { get; set; }

		#endregion

		#region Extra

		/// <summary>
		/// Gets and sets an external code.
		/// </summary>
		[Column(name: "IDExterno")]
		[MaxLength(length: 10)]
		public string ExternalId { get; set; }

		/// <summary>
		/// Gets and sets the date on which the document was generated.
		/// </summary>
		[Column(name: "DataDocumento")]
		public DateTime? Date { get; set; }

		///<inheritdoc />
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion
	}
}
