/*
 * Holder record with contact details, billing and identification data, spouse details and a spare
 * email. ToString returns Name, so a list shows the holder's name.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VELTADEX.Entities.Interfaces;

namespace VELTADEX.Entities.People
{
    [Table("TPagador")]
    public class Holder : INotifyPropertyChanged
    {
        /// <summary>
        /// Identity column: the database assigns the id on insert, and a new Holder's Id stays 0
        /// until it is saved.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Column("CodPagador")]
        public int Id { get; set; }

        [Column("Nome")]
        public string Name { get; set; }

        [Column("Morada")]
        public string Address { get; set; }

        [Column("MoradaFact")]
        public string BillingAddress { get; set; }

        /// <summary>
        /// Required and EmailAddress are validation attributes. By default EF6 checks them on save
        /// and rejects the entity when Email is missing or malformed. VATNumber is required the
        /// same way.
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

        [Column("BIPagador")]
        public string IdNumber { get; set; }

        [Column("Conjuge")]
        public string SpouseName { get; set; }

        [Column("NContribuinteConjuge")]
        public string SpouseVATNumber { get; set; }

        /// <summary>
        /// The columns Email1 and Email2 hold the spouse's email and the spare email.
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
