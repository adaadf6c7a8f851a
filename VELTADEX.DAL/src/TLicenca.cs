/*
 * Holds one TLicenca record: contact strings, several codes and nullable dates, with no logic that
 * checks any code or date.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TLicenca
    {
        public string Nome { get; set; }
        public string Morada { get; set; }
        public string Telefone { get; set; }
        public string Fax { get; set; }
        public string NContribuinte { get; set; }
        public string CapSocial { get; set; }
        public string CRC { get; set; }
        public string Codigo { get; set; }
        public Nullable<System.DateTime> Data { get; set; }
        public string Email { get; set; }
        public Nullable<System.DateTime> DtGerec { get; set; }
        public Nullable<System.DateTime> DtGebanc { get; set; }
        public Nullable<System.DateTime> DtPenaliz { get; set; }
        public string Apegac { get; set; }
        public string CodigoPagamentos { get; set; }
        public Nullable<System.DateTime> DataPagamentos { get; set; }
        /// <summary>
        /// A string here, while TPagador has a nullable bool of the same name.
        /// </summary>
        public string GCMaisEmail { get; set; }
        public string GCMaisCentral { get; set; }
        public string GCMaisPagamentos { get; set; }
        /// <summary>
        /// A string, unlike the DateTime fields above, so no date format is enforced for it.
        /// </summary>
        public string dtExp { get; set; }
    }
}
