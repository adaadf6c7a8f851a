/*
 * Holds one TRecibo row with a CodPagador number, a TipoPagador string, payment details and
 * creation and change stamps kept as name and time pairs.
 */
namespace VELTADEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public partial class TRecibo
    {
        /// <summary>
        /// [Key] marks CodRecibo as the entity key for DataAnnotations-aware mapping, and [Column]
        /// binds it to a column of the same name, so renaming the property would not change the
        /// column.
        /// </summary>
        [Key]
        [Column("CodRecibo")]
        public int CodRecibo { get; set; }
        public string CodCondominio { get; set; }
        public Nullable<int> NRecibo { get; set; }
        public Nullable<System.DateTime> Data { get; set; }
        public Nullable<int> CodPagador { get; set; }
        public Nullable<decimal> Valor { get; set; }
        public string TipoDoc { get; set; }
        public string Banco { get; set; }
        public string ContaBancaria { get; set; }
        public string NDocumento { get; set; }
        public string TipoPagador { get; set; }
        public string CriadoPor { get; set; }
        public Nullable<System.DateTime> CriadoEm { get; set; }
        public string AlteradoPor { get; set; }
        public Nullable<System.DateTime> AlteradoEm { get; set; }
    }
}
