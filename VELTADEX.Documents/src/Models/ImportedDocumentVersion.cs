/*
 * Maps one row of doc.DocumentosExternosVersao, a stored version of an imported document, to its
 * parent document through DocumentId. It holds the repository path, a version number and an entry
 * date.
 */
using System;
using System.ComponentModel;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELTADEX.Documents.Models
{
    [Table("DocumentosExternosVersao", Schema = "doc")]
    public class ImportedDocumentVersion: INotifyPropertyChanged
    {
        [Key]
        [Column("ID")]
        public int Id { get; set; }

        [Required]
        [Column("DocumentoID")]
        public int DocumentId { get; set; }
        [ForeignKey("DocumentId")]
        public ImportedDocument Document { get; set; }

        [Required]
        [Column("Localizacao")]
        public string PathInRepository { get; set; }

        /// <summary>
        /// Version is a non-nullable int even without [Required], so it reads as 0 when it is never
        /// set.
        /// </summary>
        [Column("Versao")]
        public int Version { get; set; }

        [Required]
        [Column("DataEntrada")]
        public DateTime CreatedOn { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns the repository path, which is null if the path is unset.
        /// </summary>
        public override string ToString()
        {
            return PathInRepository;
        }
    }
}
