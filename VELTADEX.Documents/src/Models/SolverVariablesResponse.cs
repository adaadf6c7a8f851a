/*
 * Holds one row of values for filling document templates and is what
 * IDocumentDbContext.GetVariablesValues returns. Its regions group the fields by commonhold,
 * holder and meeting. Every member is a plain settable property with no logic. Nullable types
 * (int?, short?, DateTime?) can show that a value is absent, while non-nullable numbers and bools
 * fall back to zero or false when never set.
 */
namespace VELTADEX.Documents.Models
{
	/// <summary>
	/// Represents the response of a Stored Procedure that returns variables
	/// which value depends on some "side-effect"/elsewhere calculation.
	/// </summary>
	public class SolverVariablesResponse
	{
        #region Commonhold Variables

        public short TipoPagador { get; set; }

        public int Presente { get; set; }

        /// <summary>
        /// The four Nomeacao fields and the four Regra500 fields share one shape: a short? Ata, an
        /// int? Assembleia and two DateTime? values, all nullable, so either group can be entirely
        /// empty.
        /// </summary>
        public short? NomeacaoAta { get; set; }

        public int? NomeacaoAssembleia { get; set; }

        public System.DateTime? NomeacaoData { get; set; }

        public System.DateTime? NomeacaoEnvioCTTAusentes { get; set; }

        public short? Regra500Ata { get; set; }

        public int? Regra500Assembleia { get; set; }

        public System.DateTime? Regra500Data { get; set; }

        public System.DateTime? Regra500EnvioCTTAusentes { get; set; }

		#endregion
		
		#region Common Variables

		public string CodCondominio { get; set; }

		public string CondominioNome { get; set; }

		public string CondominioContribuinte { get; set; }

		public string CondominioMorada { get; set; }

		public System.DateTime? DtConstrucao { get; set; }

		public System.DateTime? DtAdmissao { get; set; }

		public string Exercicio { get; set; }

		/// <summary>
		/// NZonas and NFraccoes are shorts, so they hold at most 32767.
		/// </summary>
		public short NZonas { get; set; }

		public short NFraccoes { get; set; }

		public decimal Permilagem { get; set; }

		public decimal PermSeg { get; set; }

		public string CodGestor { get; set; }

		public int CodConstrutor { get; set; }

		public string CondominioObs { get; set; }

		public string FR { get; set; }

		public decimal FRPerc { get; set; }

		public string Estado { get; set; }

		public int DiaEmisAviso { get; set; }

		public int DiaVenc { get; set; }

		public string PagOrcamento { get; set; }

		public string PagFR { get; set; }

		public string ArtigoMatricial { get; set; }

		public decimal VAlorMatricial { get; set; }

		public System.DateTime? DtPropHoriz { get; set; }

		public string CartorioNotarial { get; set; }

		public string Livro { get; set; }

		public string Folhas { get; set; }

		public string Financas { get; set; }

		public string DescPredial { get; set; }

		public string NLicencaHabitab { get; set; }

		public System.DateTime? DtLicencaHabitab { get; set; }

		public string CamaraLicencaHabitab { get; set; }

		public string NProcessoConstr { get; set; }

		public int NUltAviso { get; set; }

		public int NUltRecibo { get; set; }

		public int NUltCredito { get; set; }

		public int NFracSegur { get; set; }

		public int NUltDespesa { get; set; }

		public string TipoPenaliz { get; set; }

		/// <summary>
		/// DtPenasEmisVenc is a string, not a DateTime like the other Dt fields, so it is not
		/// parsed or checked as a date here.
		/// </summary>
		public string DtPenasEmisVenc { get; set; }

		public decimal txJuroMora { get; set; }

		public decimal txJuroComp { get; set; }

		/// <summary>
		/// PenasPecVFixo, PenasPecAnual and the twelve PenasPecMes1 to PenasPecMes12 fields are all
		/// non-nullable decimals, so a month that is never set reads as 0 rather than null.
		/// </summary>
		public decimal PenasPecVFixo { get; set; }

		public decimal PenasPecAnual { get; set; }

		public decimal PenasPecMes1 { get; set; }

		public decimal PenasPecMes2 { get; set; }

		public decimal PenasPecMes3 { get; set; }

		public decimal PenasPecMes4 { get; set; }

		public decimal PenasPecMes5 { get; set; }

		public decimal PenasPecMes6 { get; set; }

		public decimal PenasPecMes7 { get; set; }

		public decimal PenasPecMes8 { get; set; }

		public decimal PenasPecMes9 { get; set; }

		public decimal PenasPecMes10 { get; set; }

		public decimal PenasPecMes11 { get; set; }

		public decimal PenasPecMes12 { get; set; }

		public short NDiasAtraso { get; set; }

		public string IDCredor { get; set; }

		public bool FormatoPS2 { get; set; }

		public string IdentificadorLocalEDP { get; set; }

		public string NumeroClienteSMAS { get; set; }

		public string ConservatoriaRegistoPredial { get; set; }

		public string FreguesiaRegistoPredial { get; set; }

		public string Sufixo { get; set; }

		public string Senha_Financas { get; set; }

		public string Latitude { get; set; }

		public string Longitude { get; set; }

		#endregion

		#region Holder Variables

		/// <summary>
		/// CodPagador is a non-nullable int even though GetVariablesValues takes the holder code as
		/// int?, so this field can never be null and defaults to 0 if unset.
		/// </summary>
		public int CodPagador { get; set; }

		public string PagadorNome { get; set; }

		public string PagadorMorada { get; set; }

		public string MoradaFact { get; set; }

		public string PagadorContribuinte { get; set; }

		public string Telefones { get; set; }

		public string PagadorObs { get; set; }

		/// <summary>
		/// CodProcurador is nullable, unlike CodPagador, so a missing value here stays null instead
		/// of turning into 0.
		/// </summary>
		public int? CodProcurador { get; set; }

		public string ProcuradorNome { get; set; }

		public string ProcuradorMorada { get; set; }

		public decimal LimiteCredito { get; set; }

		public System.DateTime? DtNascimento { get; set; }

		public string Profissao { get; set; }

		/// <summary>
		/// Email, Email1 and Email2 are three separate strings with no rule linking them, so each
		/// may be set or empty on its own.
		/// </summary>
		public string Email { get; set; }

		public string Banco { get; set; }

		public string NConta { get; set; }

		public string NIB { get; set; }

		public int CodTipo { get; set; }

		public string Referencia { get; set; }

		public string BIPagador { get; set; }

		public string Matriculas { get; set; }

		public string Email1 { get; set; }

		public string Email2 { get; set; }

		public string Conjuge { get; set; }

		public string BIConjuge { get; set; }

		public System.DateTime? DtNascimentoConjuge { get; set; }

		/// <summary>
		/// EstadoCivil is a byte, limited to 0 to 255.
		/// </summary>
		public byte EstadoCivil { get; set; }

		public string FormaTratamento { get; set; }

		public string NContribuinteConjuge { get; set; }

		/// <summary>
		/// GCMaisEmail and GCMaisCarta are independent bools, so both can be true, or both false,
		/// at the same time.
		/// </summary>
		public bool GCMaisEmail { get; set; }

		public bool GCMaisCarta { get; set; }

		#endregion

		#region Meeting variables

		public short TipoDoc { get; set; }

		/// <summary>
		/// CodAssembleia is non-nullable like CodPagador, so it defaults to 0 when unset, even
		/// though the assembly code passed in may be null.
		/// </summary>
		public int CodAssembleia { get; set; }

		/// <summary>
		/// Each date is held as a DateTime? with its time as a separate string: Data with Hora,
		/// DataAlter with HoraAlter, and DataFim with HoraFim.
		/// </summary>
		public System.DateTime? Data { get; set; }

		public string AssembleiaMorada { get; set; }

		public string Hora { get; set; }

		public System.DateTime? DataAlter { get; set; }

		public string HoraAlter { get; set; }

		public string Assunto { get; set; }

		public string Deliberacoes { get; set; }

		public string Ficheiro { get; set; }

		public string AssembleiaObs { get; set; }

		/// <summary>
		/// Extraordinaria defaults to false when unset, so an unset value is indistinguishable from
		/// an explicit false.
		/// </summary>
		public bool Extraordinaria { get; set; }

		public string TextoFinal { get; set; }

		public System.DateTime? DataFim { get; set; }

		public string HoraFim { get; set; }

		#endregion
	}
}
