/*
 * Data class with the same identification, registry, PenasPec* and counter fields as
 * CondominioAta. Of the Nomeacao and Regra500 groups it keeps only the Ata numbers, without their
 * dates, meeting or mail-out values, and it adds a free-text Metadata field. Copying between the
 * two types must therefore drop or supply those extra values.
 */
namespace VELTADEX.DAL
{
    using System;

    public class CondominioDAL
    {
        public string CodCondominio { get; set; }
        public string Nome { get; set; }
        public string NContribuinte { get; set; }
        public string Morada { get; set; }
        /// <summary>
        /// Nullable dates stay null on a new instance, and GetValueOrDefault on them gives
        /// DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> DtConstrucao { get; set; }
        public Nullable<System.DateTime> DtAdmissao { get; set; }
        public string Exercicio { get; set; }
        public Nullable<short> NZonas { get; set; }
        public Nullable<short> NFraccoes { get; set; }
        /// <summary>
        /// Permilagem is a nullable decimal; LINQ Sum over nullable values skips nulls, so a
        /// missing value adds nothing to a total.
        /// </summary>
        public Nullable<decimal> Permilagem { get; set; }
        public Nullable<decimal> PermSeg { get; set; }
        public string CodGestor { get; set; }
        public Nullable<int> CodConstrutor { get; set; }
        public string Obs { get; set; }
        public string FR { get; set; }
        public Nullable<decimal> FRPerc { get; set; }
        public string Estado { get; set; }
        public Nullable<int> DiaEmisAviso { get; set; }
        public Nullable<int> DiaVenc { get; set; }
        public string PagOrcamento { get; set; }
        public string PagFR { get; set; }
        public string ArtigoMatricial { get; set; }
        public Nullable<decimal> VAlorMatricial { get; set; }
        public Nullable<System.DateTime> DtPropHoriz { get; set; }
        public string CartorioNotarial { get; set; }
        public string Livro { get; set; }
        public string Folhas { get; set; }
        public string Financas { get; set; }
        public string DescPredial { get; set; }
        public string NLicencaHabitab { get; set; }
        public Nullable<System.DateTime> DtLicencaHabitab { get; set; }
        public string CamaraLicencaHabitab { get; set; }
        public string NProcessoConstr { get; set; }
        /// <summary>
        /// The NUlt* counters are nullable ints; arithmetic on a null one yields null rather than a
        /// number, for example null + 1 is null.
        /// </summary>
        public Nullable<int> NUltAviso { get; set; }
        public Nullable<int> NUltRecibo { get; set; }
        public Nullable<int> NUltCredito { get; set; }
        public Nullable<int> NFracSegur { get; set; }
        public Nullable<int> NUltDespesa { get; set; }
        public string TipoPenaliz { get; set; }
        /// <summary>
        /// DtPenasEmisVenc is text, not a DateTime, so comparisons on it are string comparisons
        /// unless it is parsed.
        /// </summary>
        public string DtPenasEmisVenc { get; set; }
        public Nullable<decimal> txJuroMora { get; set; }
        public Nullable<decimal> txJuroComp { get; set; }
        public Nullable<decimal> PenasPecVFixo { get; set; }
        public Nullable<decimal> PenasPecAnual { get; set; }
        /// <summary>
        /// PenasPecMes1 to PenasPecMes12 are separate properties; selecting one by a number from 1
        /// to 12 needs an explicit mapping, for example 3 selects PenasPecMes3.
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
        public Nullable<short> NDiasAtraso { get; set; }
        public string IDCredor { get; set; }
        public Nullable<bool> FormatoPS2 { get; set; }
        public string IdentificadorLocalEDP { get; set; }
        public string NumeroClienteSMAS { get; set; }
        public string ConservatoriaRegistoPredial { get; set; }
        public string FreguesiaRegistoPredial { get; set; }
        public string Sufixo { get; set; }
        public string Senha_Financas { get; set; }
        /// <summary>
        /// The coordinates are kept as text, and converting them to numbers depends on the decimal
        /// separator of the parsing culture.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public Nullable<short> NomeacaoAta { get; set; }
        public Nullable<short> Regra500Ata { get; set; }
        /// <summary>
        /// Metadata exists only on this class, not on CondominioAta, and is free text with no
        /// format set here.
        /// </summary>
        public string Metadata { get; set; }
    }
}
