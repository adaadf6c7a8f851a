/*
 * Carries one TDespesa row as plain get/set properties with no behaviour, so any validation is
 * left to the code that fills or reads it. Codes such as CodRubrica, CodFornecedor and
 * nidMovimento are plain numbers, not object references, so any link has to be resolved by the
 * caller.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TDespesa
    {
        /// <summary>
        /// Non-nullable, so a new instance starts at 0 until assigned, while every other numeric
        /// field here starts as null.
        /// </summary>
        public int CodDespesa { get; set; }
        public string CodCondominio { get; set; }
        public Nullable<int> NDespesa { get; set; }
        public string Exercicio { get; set; }
        public Nullable<int> CodRubrica { get; set; }
        public Nullable<int> CodSubRubrica { get; set; }
        public Nullable<int> CodFornecedor { get; set; }
        public string TipoProc { get; set; }
        public Nullable<int> CodProc { get; set; }
        public Nullable<System.DateTime> DtDesp { get; set; }
        public Nullable<System.DateTime> DtPag { get; set; }
        public Nullable<System.DateTime> DtVenc { get; set; }
        /// <summary>
        /// decimal keeps base-10 amounts exact, so 0.1 + 0.2 is exactly 0.3; null means no amount
        /// was set, which differs from 0.
        /// </summary>
        public Nullable<decimal> Valor { get; set; }
        public string NDocumento { get; set; }
        public string FormPagam { get; set; }
        public Nullable<int> CodContaBancaria { get; set; }
        public string Descricao { get; set; }
        public string NDocPagam { get; set; }
        public Nullable<int> nidMovimento { get; set; }
        public Nullable<bool> Orcamentada { get; set; }
        public string Reparticao { get; set; }
        public Nullable<int> NReceita { get; set; }
        public Nullable<bool> E { get; set; }
        public Nullable<bool> IRS { get; set; }
        public string CriadoPor { get; set; }
        public Nullable<System.DateTime> CriadoEm { get; set; }
        public string AlteradoPor { get; set; }
        public Nullable<System.DateTime> AlteradoEm { get; set; }
    }
}
