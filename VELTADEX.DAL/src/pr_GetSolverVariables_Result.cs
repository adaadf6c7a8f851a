/*
 * Flat row that brings together in one object the fields of several records shown here:
 * TCondominio's columns, the two short values of TCondominioExt, each with its own assembly
 * details, payer fields with an optional CodProcurador, and TAssembleia's columns. Where two
 * sources share a column name, the property takes a prefix, such as CondominioObs and
 * AssembleiaObs, because one class cannot hold two properties named Obs. It holds no logic, and
 * nothing keeps its values in step with the records it mirrors.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class pr_GetSolverVariables_Result
    {
        /// <summary>
        /// TipoPagador and Presente are non-nullable, unlike most fields here, so a source row must
        /// give both, and an unset instance reads 0 for each.
        /// </summary>
        public short TipoPagador { get; set; }
        public int Presente { get; set; }
        /// <summary>
        /// NomeacaoAta and Regra500Ata have the same short? type as the two columns of
        /// TCondominioExt, and each is followed by an assembly code, a date and an EnvioCTTAusentes
        /// date, so two assembly references fit side by side; unlike TAssembleiaExt's Ata and
        /// CodAssembleia, these may be null.
        /// </summary>
        public Nullable<short> NomeacaoAta { get; set; }
        public Nullable<int> NomeacaoAssembleia { get; set; }
        public Nullable<System.DateTime> NomeacaoData { get; set; }
        public Nullable<System.DateTime> NomeacaoEnvioCTTAusentes { get; set; }
        public Nullable<short> Regra500Ata { get; set; }
        public Nullable<int> Regra500Assembleia { get; set; }
        public Nullable<System.DateTime> Regra500Data { get; set; }
        public Nullable<System.DateTime> Regra500EnvioCTTAusentes { get; set; }
        /// <summary>
        /// From CodCondominio to Longitude the properties repeat TCondominio's names and types,
        /// except that Nome, Obs, NContribuinte and Morada become CondominioNome, CondominioObs,
        /// CondominioContribuinte and CondominioMorada.
        /// </summary>
        public string CodCondominio { get; set; }
        public string CondominioNome { get; set; }
        public string CondominioContribuinte { get; set; }
        public string CondominioMorada { get; set; }
        public Nullable<System.DateTime> DtConstrucao { get; set; }
        public Nullable<System.DateTime> DtAdmissao { get; set; }
        public string Exercicio { get; set; }
        public Nullable<short> NZonas { get; set; }
        public Nullable<short> NFraccoes { get; set; }
        public Nullable<decimal> Permilagem { get; set; }
        public Nullable<decimal> PermSeg { get; set; }
        public string CodGestor { get; set; }
        public Nullable<int> CodConstrutor { get; set; }
        public string CondominioObs { get; set; }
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
        public Nullable<int> NUltAviso { get; set; }
        public Nullable<int> NUltRecibo { get; set; }
        public Nullable<int> NUltCredito { get; set; }
        public Nullable<int> NFracSegur { get; set; }
        public Nullable<int> NUltDespesa { get; set; }
        public string TipoPenaliz { get; set; }
        public string DtPenasEmisVenc { get; set; }
        public Nullable<decimal> txJuroMora { get; set; }
        public Nullable<decimal> txJuroComp { get; set; }
        public Nullable<decimal> PenasPecVFixo { get; set; }
        public Nullable<decimal> PenasPecAnual { get; set; }
        /// <summary>
        /// The numbered PenasPecMes properties again have no indexer, so choosing one by a number n
        /// means mapping it by hand, for example 7 to PenasPecMes7.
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
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        /// <summary>
        /// A required int here, while TAviso's payer code is int?, so an unset instance reads 0
        /// rather than null.
        /// </summary>
        public int CodPagador { get; set; }
        public string PagadorNome { get; set; }
        public string PagadorMorada { get; set; }
        public string MoradaFact { get; set; }
        public string PagadorContribuinte { get; set; }
        public string Telefones { get; set; }
        public string PagadorObs { get; set; }
        public Nullable<int> CodProcurador { get; set; }
        public string ProcuradorNome { get; set; }
        public string ProcuradorMorada { get; set; }
        /// <summary>
        /// Decimal?, so a missing limit is null and not 0; treating null as zero would change any
        /// comparison against it.
        /// </summary>
        public Nullable<decimal> LimiteCredito { get; set; }
        public Nullable<System.DateTime> DtNascimento { get; set; }
        public string Profissao { get; set; }
        public string Email { get; set; }
        public string Banco { get; set; }
        public string NConta { get; set; }
        public string NIB { get; set; }
        public Nullable<int> CodTipo { get; set; }
        public string Referencia { get; set; }
        public string BIPagador { get; set; }
        public string Matriculas { get; set; }
        public string Email1 { get; set; }
        public string Email2 { get; set; }
        public string Conjuge { get; set; }
        public string BIConjuge { get; set; }
        public Nullable<System.DateTime> DtNascimentoConjuge { get; set; }
        /// <summary>
        /// A byte? holding 0 to 255 when set; this class defines no meaning for any value.
        /// </summary>
        public Nullable<byte> EstadoCivil { get; set; }
        public string FormaTratamento { get; set; }
        public string NContribuinteConjuge { get; set; }
        public Nullable<bool> GCMaisEmail { get; set; }
        public Nullable<bool> GCMaisCarta { get; set; }
        public Nullable<short> TipoDoc { get; set; }
        /// <summary>
        /// Required here, unlike the optional NomeacaoAssembleia and Regra500Assembleia; from here
        /// on the properties follow TAssembleia without a second CodCondominio, with Morada and Obs
        /// renamed AssembleiaMorada and AssembleiaObs.
        /// </summary>
        public int CodAssembleia { get; set; }
        /// <summary>
        /// Date and time stay split as in TAssembleia, a DateTime? plus a string Hora, so a full
        /// timestamp needs both.
        /// </summary>
        public Nullable<System.DateTime> Data { get; set; }
        public string AssembleiaMorada { get; set; }
        public string Hora { get; set; }
        public Nullable<System.DateTime> DataAlter { get; set; }
        public string HoraAlter { get; set; }
        public string Assunto { get; set; }
        public string Deliberacoes { get; set; }
        public string Ficheiro { get; set; }
        public string AssembleiaObs { get; set; }
        public Nullable<bool> Extraordinaria { get; set; }
        public string TextoFinal { get; set; }
        public Nullable<System.DateTime> DataFim { get; set; }
        public string HoraFim { get; set; }
    }
}
