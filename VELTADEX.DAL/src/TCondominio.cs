/*
 * Plain record with one string key, many optional settings and counters, and three related-item
 * collections that the constructor starts as empty HashSets, so a new instance can have items
 * added before any load. No member holds logic. Every value-type property is Nullable, so an unset
 * value reads as null rather than zero, and code using one must handle null.
 */
namespace VELTADEX.DAL
{
    using System;
    using System.Collections.Generic;
    
    public class TCondominio
    {
        public TCondominio()
        {
            this.PagadoresCondominios = new HashSet<PagadoresCondominio>();
            this.Documentos = new HashSet<Documento>();
            this.DocumentosPendentes = new HashSet<DocumentoPendente>();
        }
    
        /// <summary>
        /// String key; PagadoresCondominio, TAviso, TCredito, TContador and other records here
        /// refer to a condominium by a string CodCondominio of the same type.
        /// </summary>
        public string CodCondominio { get; set; }
        public string Nome { get; set; }
        public string NContribuinte { get; set; }
        public string Morada { get; set; }
        public Nullable<System.DateTime> DtConstrucao { get; set; }
        public Nullable<System.DateTime> DtAdmissao { get; set; }
        public string Exercicio { get; set; }
        public Nullable<short> NZonas { get; set; }
        public Nullable<short> NFraccoes { get; set; }
        public Nullable<decimal> Permilagem { get; set; }
        public Nullable<decimal> PermSeg { get; set; }
        public string CodGestor { get; set; }
        public Nullable<int> CodConstrutor { get; set; }
        public string Obs { get; set; }
        public string FR { get; set; }
        public Nullable<decimal> FRPerc { get; set; }
        public string Estado { get; set; }
        /// <summary>
        /// No range check exists in this class; any int, including 0 or a negative number, is
        /// accepted.
        /// </summary>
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
        /// NUltAviso, NUltRecibo, NUltCredito and NUltDespesa are plain int? values with no
        /// increment logic here; TContador holds a similar set of int? values for the same
        /// condominium code, and nothing keeps the two in step.
        /// </summary>
        public Nullable<int> NUltAviso { get; set; }
        public Nullable<int> NUltRecibo { get; set; }
        public Nullable<int> NUltCredito { get; set; }
        public Nullable<int> NFracSegur { get; set; }
        public Nullable<int> NUltDespesa { get; set; }
        public string TipoPenaliz { get; set; }
        /// <summary>
        /// A string despite the Dt prefix, so it is neither parsed nor checked as a date here.
        /// </summary>
        public string DtPenasEmisVenc { get; set; }
        public Nullable<decimal> txJuroMora { get; set; }
        public Nullable<decimal> txJuroComp { get; set; }
        public Nullable<decimal> PenasPecVFixo { get; set; }
        public Nullable<decimal> PenasPecAnual { get; set; }
        /// <summary>
        /// Twelve separate numbered properties, PenasPecMes1 to PenasPecMes12, with no indexer;
        /// code choosing one by a number n must map n to the property by hand, for example 3 to
        /// PenasPecMes3.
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
        /// Latitude and Longitude are strings, so any numeric use needs parsing, with care for the
        /// decimal separator of the culture in use.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
    
        /// <summary>
        /// Virtual, so EF can replace these collections with lazy-loading proxies; a plain new
        /// instance starts with the empty sets from the constructor.
        /// </summary>
        public virtual ICollection<PagadoresCondominio> PagadoresCondominios { get; set; }
        public virtual ICollection<Documento> Documentos { get; set; }
        public virtual ICollection<DocumentoPendente> DocumentosPendentes { get; set; }
    }
}
