/*
 * Holds application settings in one object as plain properties: confirmation flags, copy counts,
 * counters, message strings, late-penalty rates, printing and alert options. No member has logic,
 * so defaults, limits and how the settings are loaded and saved come from the code that uses it.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TSetup
    {
        /// <summary>
        /// Non-nullable int that starts at 0 on a new instance; every other setting here is
        /// nullable or a string.
        /// </summary>
        public int myID { get; set; }
        public string FR { get; set; }
        public Nullable<decimal> FRPerc { get; set; }
        /// <summary>
        /// The six Conf flags are independent nullable bools; a check such as ConfIns == true
        /// treats null as false.
        /// </summary>
        public Nullable<bool> ConfIns { get; set; }
        public Nullable<bool> ConfAlt { get; set; }
        public Nullable<bool> ConfElim { get; set; }
        public Nullable<bool> ConfImp { get; set; }
        public Nullable<bool> ConfCanc { get; set; }
        public Nullable<bool> ConfExec { get; set; }
        /// <summary>
        /// byte fields hold 0 to 255, so assigning 300 needs a cast and wraps to 44 in unchecked
        /// code.
        /// </summary>
        public Nullable<byte> NViasAvisos { get; set; }
        public Nullable<byte> NViasRecibos { get; set; }
        public Nullable<byte> NViasCreditos { get; set; }
        public string Vias { get; set; }
        public string Ordenacao { get; set; }
        /// <summary>
        /// A byte, so nothing here keeps it within 1 to 31.
        /// </summary>
        public Nullable<byte> DiaEmissao { get; set; }
        public Nullable<byte> DiasVenc { get; set; }
        public string NomeDocDeb { get; set; }
        /// <summary>
        /// Counters are bytes, so incrementing 255 wraps to 0 in unchecked code or throws
        /// OverflowException in a checked context.
        /// </summary>
        public Nullable<byte> Contador { get; set; }
        public Nullable<byte> ContadorGerec { get; set; }
        public string Versao { get; set; }
        public string AvisoAgenda { get; set; }
        public string CodGestorAviso { get; set; }
        public Nullable<bool> AgruparAviso { get; set; }
        public Nullable<System.DateTime> Data1 { get; set; }
        public Nullable<System.DateTime> Data2 { get; set; }
        public string MensOrc { get; set; }
        public string MensFR { get; set; }
        public string MensSeg { get; set; }
        public string CabCorresp { get; set; }
        public Nullable<int> CodTexto { get; set; }
        public Nullable<bool> SeqDtAviso { get; set; }
        public Nullable<bool> SeqDtRecibo { get; set; }
        public string Moeda { get; set; }
        public Nullable<bool> ActDespMovConf { get; set; }
        public Nullable<byte> ContadorGebanc { get; set; }
        public string TipoPenaliz { get; set; }
        public string DtPenasEmisVenc { get; set; }
        /// <summary>
        /// Rates are decimals, and their scale, whether 5 means 5% or 0.05, is not fixed here.
        /// </summary>
        public Nullable<decimal> txJuroMora { get; set; }
        public Nullable<decimal> txJuroComp { get; set; }
        public Nullable<decimal> PenasPecVFixo { get; set; }
        public Nullable<decimal> PenasPecAnual { get; set; }
        /// <summary>
        /// Twelve separate values, PenasPecMes1 to PenasPecMes12, rather than an array, so any
        /// month index must be mapped to a property by name.
        /// </summary>
        public Nullable<decimal> PenasPecMes1 { get; set; }
        public Nullable<decimal> PenasPecMes2 { get; set; }
        public Nullable<decimal> PenasPecMes3 { get; set; }
        public Nullable<decimal> PenasPecMes4 { get; set; }
        public Nullable<decimal> PenasPecMes5 { get; set; }
        public Nullable<decimal> PenasPecMes6 { get; set; }
        public Nullable<decimal> PenasPecMes7 { get; set; }
        public Nullable<decimal> PenasPecMes8 { get; set; }
        public Nullable<decimal> PenasPecMes9 { get; set; }
        public Nullable<decimal> PenasPecMes10 { get; set; }
        public Nullable<decimal> PenasPecMes11 { get; set; }
        public Nullable<decimal> PenasPecMes12 { get; set; }
        /// <summary>
        /// A short, so at most 32767 days.
        /// </summary>
        public Nullable<short> NDiasAtraso { get; set; }
        public Nullable<bool> PenRecAut { get; set; }
        public Nullable<byte> ContadorPenaliz { get; set; }
        public Nullable<bool> PermiteRecibosNegativos { get; set; }
        public string DescricaoRecibos { get; set; }
        public string DescricaoReceitas { get; set; }
        public Nullable<bool> Imprime { get; set; }
        public string Local { get; set; }
        public string AppVer { get; set; }
        public Nullable<bool> MudaSinal { get; set; }
        public Nullable<bool> AlinhaLogoEsq { get; set; }
        public Nullable<bool> IMPRIMEVALORDEBITO { get; set; }
        public Nullable<bool> RN { get; set; }
        public Nullable<bool> RC { get; set; }
        public Nullable<bool> RT { get; set; }
        public Nullable<bool> RM { get; set; }
        public Nullable<bool> RDD { get; set; }
        public Nullable<bool> RO { get; set; }
        public Nullable<bool> DN { get; set; }
        public Nullable<bool> DC { get; set; }
        public Nullable<bool> DT { get; set; }
        public Nullable<bool> DM { get; set; }
        public Nullable<bool> DDD { get; set; }
        public Nullable<bool> DO { get; set; }
        /// <summary>
        /// float holds about 7 significant digits, so not every whole number above 16777216 is
        /// exact: storing 16777217 here reads back as 16777216.
        /// </summary>
        public Nullable<float> NumeroUltimaAutorizacao { get; set; }
        public string EntidadeUnicre { get; set; }
        public string RodapeDocumentos { get; set; }
        public Nullable<bool> AlertaSeguro { get; set; }
        public Nullable<bool> AlertaContencioso { get; set; }
        public Nullable<bool> AlertaActas { get; set; }
        public Nullable<bool> ContabilisticoBancario { get; set; }
        public string SubEntidadeCTT { get; set; }
        public string RefClienteCTT { get; set; }
        public Nullable<bool> AbrirGaveta { get; set; }
        public string Impressora { get; set; }
        public Nullable<bool> writeLogs { get; set; }
        public string VersaoGCMais { get; set; }
    }
}
