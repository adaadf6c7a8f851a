/*
 * Maps to the TFornecedor table. Each English-named property is bound by Column to its stored
 * column, such as Id to CodFornecedor and Name to Nome. Every field except Id is a string,
 * including Comission and Phones.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace VELTADEX.Entities.Suppliers
{
    [Table("TFornecedor")]
    public class SupplierEntity
    {
        [Column("CodFornecedor")]
        public int Id { get; set; }

        [Column("Nome")]
        public string Name { get; set; }

        [Column("Morada")]
        public string Address { get; set; }

        [Column("NContribuinte")]
        public string VATNumber { get; set; }

        [Column("Telefones")]
        public string Phones { get; set; }

        [Column("Contacto")]
        public string Contact { get; set; }

        [Column("Comissao")]
        public string Comission { get; set; }

        [Column("Obs")]
        public string Obs { get; set; }

        [Column("CodTipo")]
        public string TypeCod { get; set; }

        [Column("Email")]
        public string Email { get; set; }

        /// <summary>
        /// Email, Email1 and Email2 are separate columns, so a supplier can hold up to three
        /// addresses.
        /// </summary>
        [Column("Email1")]
        public string Email1 { get; set; }

        [Column("Email2")]
        public string Email2 { get; set; }

        [Column("FormaTratamento")]
        public string HowToAddress { get; set; }

        [Column("NIB")]
        public string NIB { get; set; }
    }
}
