/*
 * Legal representative record with a name, address, phone, VAT number and three email fields.
 * ToString returns Name for display.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VELTADEX.Entities.Charges;
using VELTADEX.Entities.Commonholds;
using VELTADEX.Entities.Meetings;

namespace VELTADEX.Entities.People
{
    [Table("TProcurador")]
    public class LegalRepresentative : INotifyPropertyChanged
    {
        /// <summary>
        /// Identity key, assigned by the database on insert.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("CodProcurador")]
        public int Id { get; set; }

 	    [Column("Nome")]
 	    public string Name { get; set; }

        [Column("Morada")]
 	    public string Address { get; set; }

        /// <summary>
        /// Email and VATNumber are required. Email must also pass EmailAddress validation, which
        /// EF6 applies on save by default.
        /// </summary>
        [Required]
        [EmailAddress]
        [Column("Email")]
        public string Email { get; set; }

        [Column("Telefones")]
        public string PhoneNumber { get; set; }

        [Required]
        [Column("NContribuinte")]
        public string VATNumber { get; set; }

        /// <summary>
        /// Uses the same column names as Holder's Email1 and Email2, but in its own table.
        /// </summary>
        [Column("Email1")]
        public string SpouseEmail { get; set; }

        [Column("Email2")]
        public string SpareEmail { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        
        public override string ToString()
        {
            return Name;
        }
    }
}
