/*
 * Holds one TFraccao row as plain properties: string codes, nullable quotas and percentages, and
 * insurance and auxiliary fields, with no logic that computes or checks any of them.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TFraccao
    {
        public string CodFraccao { get; set; }
        public string CodCondominio { get; set; }
        public string Nome { get; set; }
        public Nullable<int> CodZona { get; set; }
        public Nullable<int> CodProprietario { get; set; }
        public Nullable<int> CodInquilino { get; set; }
        public Nullable<int> CodCompanhia { get; set; }
        /// <summary>
        /// decimal, unlike PermilagemAux1 and PermilagemAux2, which are double; combining them
        /// needs an explicit cast, and double cannot store 0.1 exactly.
        /// </summary>
        public Nullable<decimal> Permilagem { get; set; }
        public Nullable<decimal> QuotaOrc { get; set; }
        public Nullable<decimal> QuotaFR { get; set; }
        public Nullable<decimal> QuotaSeg { get; set; }
        public string ActualOrc { get; set; }
        public string ActualFR { get; set; }
        /// <summary>
        /// short fields hold whole numbers from -32768 to 32767; nothing here limits them to 0 to
        /// 100.
        /// </summary>
        public Nullable<short> PercOrc_Prop { get; set; }
        public Nullable<short> PercSeg_Prop { get; set; }
        public Nullable<short> PercFR_Prop { get; set; }
        public Nullable<short> PercExtr_Prop { get; set; }
        public Nullable<decimal> Area { get; set; }
        /// <summary>
        /// byte holds 0 to 255, so a count of 256 does not fit.
        /// </summary>
        public Nullable<byte> NActas { get; set; }
        public Nullable<int> NVotos { get; set; }
        public Nullable<int> CodEstadoContenc { get; set; }
        public Nullable<System.DateTime> DtInicioContenc { get; set; }
        public Nullable<bool> PagaSegColect { get; set; }
        public Nullable<decimal> CapitalObrigat { get; set; }
        public Nullable<decimal> CapitalPagar { get; set; }
        public Nullable<decimal> CapitalIndivid { get; set; }
        public string NApolice { get; set; }
        public Nullable<System.DateTime> DtExpiracao { get; set; }
        /// <summary>
        /// A string although DtExpiracao beside it is a DateTime, so its date format is up to the
        /// caller.
        /// </summary>
        public string DtApresentSeg { get; set; }
        public string Obs { get; set; }
        public string ActualSeg { get; set; }
        public Nullable<double> PermilagemAux1 { get; set; }
        public Nullable<double> PermilagemAux2 { get; set; }
        public Nullable<double> PremioSeguroIndividual { get; set; }
    }
}
