/*
 * Resolves template variable names into display strings for document generation. It draws on one
 * database result of commonhold, payer, proxy and meeting columns, on caller-supplied input
 * values, on calculated text and on other solvers for context blocks. SetContext fixes the filter,
 * meeting key and input dictionary and clears the cached result. SolveFieldAsync then loads that
 * result into an anonymous object when needed, routes the variable by its wildcard prefix, falls
 * back to reflection-based property lookup, and finally applies any '#' modifier. Exceptions
 * raised while resolving are logged and returned as ERROR, and the other outcomes come back as
 * sentinel strings that later steps recognise and pass through.
 */
using VELTADEX.DTO;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;
using VELTADEX.Entities.Commonholds;
using System;
using System.Collections.Generic;
using VELTADEX.Controllers;
using VELTADEX.Services;
using System.Text;
using System.Linq;
using Serilog;
using System.Threading.Tasks;
using VELTADEX.Documents.Models;
using System.Reflection;
using System.Data.Entity;

namespace VELTADEX.Documents.Solvers
{
    /// <summary>
    /// The instance holds state: the context from SetContext, the cached result and the running
    /// counter all live on it. It passes itself to the Ata, MinutaJP and Alienacao solvers so they
    /// can read Filter, Assembleia and InputData.
    /// </summary>
    internal class VariableSolver : AbstractSolver, ISolver
    {
        #region Private properties
        private readonly ILogger _logger;
        /// <summary>
        /// Creates the Ata, MinutaJP and Alienacao solvers that handle context variables.
        /// </summary>
        private readonly SolverFactory _solverFactory;
        /// <summary>
        /// Each SolveFieldAsync call creates a new context from this factory and disposes it before
        /// returning, so no context outlives a single variable.
        /// </summary>
        private readonly Func<IDocumentDbContext> _dbContextFactory;
        /// <summary>
        /// Anonymous object built from the database result, readable only through reflection in
        /// ExtractData. Null means not yet loaded, and SetContext resets it so that a new filter
        /// forces a new query.
        /// </summary>
        private object _cachedResult;
        /// <summary>
        /// Backs the Counter calculated variable. SetContext does not reset it, so numbering
        /// continues across contexts for the life of this instance.
        /// </summary>
        private short _counter;
        #endregion
        #region Public properties
        /// <summary>
        /// Sentinel results returned in place of a value. ERROR marks an exception or a null
        /// property value. UNRESOLVED marks a name no resolver has handled yet. NOTFOUND marks a
        /// missing property, key or context match, and UNMODIFIED an unknown modifier.
        /// </summary>
        public static readonly string ERROR = "----- ERROR -----";
        public static readonly string UNRESOLVED = "----- UNRESOLVED -----";
        public static readonly string NOTFOUND = "----- NOT FOUND -----";
        public static readonly string UNMODIFIED = "----- UNMODIFIED -----";

        /// <summary>
        /// Context read by this class and, through the instance passed to context solvers, by them
        /// too; SetContext sets all three together.
        /// </summary>
        protected internal EntitySearchFilter Filter { get; set; }
        protected internal AssembleiaKey Assembleia { get; set; }
        protected internal Dictionary<string, string> InputData { get; set; }

        /// <summary>
        /// Checked before spouse names, BI and NIF values are appended and before a modifier is
        /// applied, so those steps skip sentinel text instead of joining or parsing it.
        /// </summary>
        private static readonly List<string> invalidStrings = new List<string>
        {
            ERROR,
            UNRESOLVED,
            NOTFOUND,
            UNMODIFIED
        };
        #endregion

        #region Constructors
        public VariableSolver(ILogger logger, SolverFactory solverFactory, Func<IDocumentDbContext> dbContextFactory)
        {
            this._logger = logger;
            this._solverFactory = solverFactory;
            this._dbContextFactory = dbContextFactory;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Call this before SolveFieldAsync for any database-backed variable, because without a
        /// filter the cache is never loaded. inputData may be null, and then every input variable
        /// resolves to NOTFOUND.
        /// </summary>
        public void SetContext(EntitySearchFilter search, AssembleiaKey assembleia, Dictionary<string, string> inputData = null)
        {
            this.Filter = search;
            this.Assembleia = assembleia;
            this.InputData = inputData;

            // Clearing the cache makes the next SolveFieldAsync query the database again with the
            // new filter and meeting.
            this._cachedResult = null;
        }

        /// <summary>
        /// Resolution runs in a fixed order. It loads the cache if needed, splits off the modifier,
        /// dispatches on the wildcard prefix, falls back to ExtractData while the value is still
        /// UNRESOLVED, then applies the modifier. For example, '_Assembleia_Data#Year', if no
        /// wildcard branch takes it, reaches ExtractData as '_Assembleia_Data', and the meeting
        /// date is then cut down to its year.
        /// </summary>
        public async Task<string> SolveFieldAsync(string variable, string helperText = null)
        {
            // Starting at UNRESOLVED lets the later check send unhandled names to ExtractData. A
            // calculated name that matches no branch returns this same value, so it falls through
            // as well.
            string value = UNRESOLVED;

            // The context is created outside the try block, so an exception from the factory
            // itself reaches the caller instead of becoming ERROR.
            using (var _dbContext = this._dbContextFactory.Invoke())
            {
                try
                {
                    // The database is queried only when nothing is cached and a filter exists. If
                    // the query returns null the cache stays empty, and the query runs again on
                    // the next call.
                    if (_cachedResult == null && this.Filter != null)
                    {
                        _dbContext.Initialize();

                        string commonhold = this.Filter.CommonholdId;

                        int? holderId = null;

                        // A HolderId of zero or less is sent as null, and a missing meeting key
                        // also sends null, so the query runs without those keys.
                        if (this.Filter.HolderId > 0)
                        {
                            holderId = this.Filter.HolderId;
                        }

                        int? assembleiaId = null;
                        if (this.Assembleia != null)
                        {
                            assembleiaId = this.Assembleia.ID;
                        }

                        // Returns a single object carrying the commonhold, payer, proxy, meeting
                        // and appointment columns for these keys.
                        var dbResult = _dbContext.GetVariablesValues(commonhold, holderId, assembleiaId);

                        if (dbResult != null)
                        {
                            // The flat result is regrouped into Condominio, Pagador, Procurador
                            // and Assembleia, plus top-level TipoPagador, Nomeacao, Regra500 and
                            // Presente; '_Table_Field' and '_Field' names resolve against this
                            // shape. Prefixed columns get short names, so CondominioNome is read
                            // as '_Condominio_Nome'. Procurador is null when CodProcurador is 0.
                            // Nomeacao and Regra500 are null when their Ata is empty; otherwise
                            // their assembly ID and date are unwrapped with Value and must be
                            // present.
                            this._cachedResult = new
                            {
                                dbResult.TipoPagador,
                                Condominio = new
                                {
                                    dbResult.CodCondominio,
                                    Nome = dbResult.CondominioNome,
                                    NContribuinte = dbResult.CondominioContribuinte,
                                    Morada = dbResult.CondominioMorada,
                                    dbResult.DtConstrucao,
                                    dbResult.DtAdmissao,
                                    dbResult.Exercicio,
                                    dbResult.NZonas,
                                    dbResult.NFraccoes,
                                    dbResult.Permilagem,
                                    dbResult.PermSeg,
                                    dbResult.CodGestor,
                                    dbResult.CodConstrutor,
                                    Obs = dbResult.CondominioObs,
                                    dbResult.FR,
                                    dbResult.FRPerc,
                                    dbResult.Estado,
                                    dbResult.DiaEmisAviso,
                                    dbResult.DiaVenc,
                                    dbResult.PagOrcamento,
                                    dbResult.PagFR,
                                    dbResult.ArtigoMatricial,
                                    dbResult.DescPredial,
                                    dbResult.NFracSegur,
                                    dbResult.IDCredor,
                                    dbResult.ConservatoriaRegistoPredial,
                                    dbResult.FreguesiaRegistoPredial,
                                    dbResult.Sufixo,
                                    dbResult.Senha_Financas,
                                },
                                Pagador = new
                                {
                                    dbResult.CodPagador,
                                    Nome = dbResult.PagadorNome,
                                    Morada = dbResult.PagadorMorada,
                                    dbResult.MoradaFact,
                                    NContribuinte = dbResult.PagadorContribuinte,
                                    dbResult.Telefones,
                                    Obs = dbResult.PagadorObs,
                                    dbResult.LimiteCredito,
                                    dbResult.DtNascimento,
                                    dbResult.Profissao,
                                    dbResult.Email,
                                    dbResult.Banco,
                                    dbResult.NConta,
                                    dbResult.NIB,
                                    dbResult.CodTipo,
                                    dbResult.Referencia,
                                    dbResult.BIPagador,
                                    dbResult.Matriculas,
                                    dbResult.Email1,
                                    dbResult.Email2,
                                    dbResult.Conjuge,
                                    dbResult.BIConjuge,
                                    dbResult.DtNascimentoConjuge,
                                    dbResult.EstadoCivil,
                                    dbResult.FormaTratamento,
                                    dbResult.NContribuinteConjuge,
                                    dbResult.GCMaisEmail,
                                    dbResult.GCMaisCarta,
                                    dbResult.TipoDoc
                                },
                                Procurador = dbResult.CodProcurador == 0 ? null : new
                                {
                                    dbResult.CodProcurador,
                                    Nome = dbResult.ProcuradorNome,
                                    Morada = dbResult.ProcuradorMorada
                                },
                                Assembleia = new
                                {
                                    dbResult.CodAssembleia,
                                    dbResult.CodCondominio,
                                    dbResult.Data,
                                    Morada = dbResult.AssembleiaMorada,
                                    dbResult.Hora,
                                    dbResult.DataAlter,
                                    dbResult.HoraAlter,
                                    dbResult.Assunto,
                                    dbResult.Deliberacoes,
                                    dbResult.Ficheiro,
                                    Obs = dbResult.AssembleiaObs,
                                    dbResult.Extraordinaria,
                                    dbResult.TextoFinal,
                                    dbResult.DataFim,
                                    dbResult.HoraFim
                                },
                                Nomeacao = !dbResult.NomeacaoAta.HasValue ? null : new AssembleiaKey
                                {
                                    ID = dbResult.NomeacaoAssembleia.Value,
                                    Ata = dbResult.NomeacaoAta,
                                    Data = dbResult.NomeacaoData.Value,
                                    DataEnvioComprovativoAusentes = dbResult.NomeacaoEnvioCTTAusentes
                                },
                                Regra500 = !dbResult.Regra500Ata.HasValue ? null : new AssembleiaKey
                                {
                                    ID = dbResult.Regra500Assembleia.Value,
                                    Ata = dbResult.Regra500Ata,
                                    Data = dbResult.Regra500Data.Value,
                                    DataEnvioComprovativoAusentes = dbResult.Regra500EnvioCTTAusentes
                                },
                                Presente = (dbResult.Presente == 1) // Pagador presente? (Para descontar junto com a procuração, na áta)
                            };

                            this._logger.Debug("Read variables from database");
                        }
                    }

                    // Everything after the first '#' is the modifier. For 'X#LongDate', 'X' is
                    // looked up and 'LongDate' is applied afterwards.
                    string modifier = this.GetModifier(variable);
                    string plainVariable;

                    if (!string.IsNullOrWhiteSpace(modifier))
                    {
                        // Cuts at the first '#', the same position GetModifier uses, so the name
                        // and the modifier split cleanly.
                        plainVariable = variable.Substring(0, variable.IndexOf('#'));
                    }
                    else
                    {
                        plainVariable = variable;
                    }

                    // Each branch drops the first character before dispatch, so the resolvers see
                    // the bare name. The checks are separate ifs, so if several matched, the last
                    // one's result would win.
                    if (IsA(plainVariable, Wildcards.Calculus))
                    {
                        // Passing the current value as the default means an unknown calculated
                        // name comes back as UNRESOLVED and still falls through to ExtractData
                        // below.
                        value = this.SolveCalculatedField(plainVariable.Substring(1), value, _dbContext);
                    }

                    if (IsA(plainVariable, Wildcards.Input))
                    {
                        // Input variables never fall through. A missing key returns NOTFOUND,
                        // which also skips the modifier.
                        value = this.SolveInputData(plainVariable.Substring(1));
                    }

                    if (IsA(plainVariable, Wildcards.Context))
                    {
                        // helperText is handed to the chosen context solver as its content.
                        value = await this.SolveContextAsync(plainVariable.Substring(1), helperText).ConfigureAwait(false);
                    }

                    if (string.Equals(value, UNRESOLVED))
                    {
                        // The full plainVariable is used here, including any prefix character. A
                        // name that does not start with '_' ends up in GetCalculatedValue.
                        value = this.ExtractData(this._cachedResult, plainVariable);
                    }

                    // NOTFOUND is left as it is. The other sentinels do reach GetModifiedValue,
                    // but it returns them unchanged.
                    if (!string.Equals(value, NOTFOUND) && !string.IsNullOrWhiteSpace(modifier))
                    {
                        value = this.GetModifiedValue(modifier, value);

                        this._logger.Debug("Variable {Variable} modified with '{Modifier}' to {Value}", plainVariable, modifier, value);
                    }
                }
                catch (Exception ex)
                {
                    this._logger.Error(ex, "Could not solve variable {Variable}", variable);
                    // Any exception during lookup, reflection or modifier parsing, such as
                    // DateTime.Parse on text that is not a date, is logged and turned into ERROR.
                    value = ERROR;
                }
            }

            return value;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Builds text for calculated names, compared case-insensitively. Names up to
        /// TotalEntregasExtenso work without a holder, while the later group needs Filter.HolderId
        /// greater than 0. A name that matches nothing, or a holder name used without a holder,
        /// returns defaultValue unchanged.
        /// </summary>
        private string SolveCalculatedField(string variable, string defaultValue, IDocumentDbContext dbContext)
        {
            string value = defaultValue;

            if (string.Equals(variable, "NomePagadores", StringComparison.InvariantCultureIgnoreCase))
            {
                // Example: Nome 'Ana' and Conjuge 'Rui' give 'Ana e Rui'. With no spouse, or a
                // spouse column read as a sentinel such as ERROR for null, the result is just
                // 'Ana'.
                value = this.ExtractData(this._cachedResult, "_Pagador_Nome")?.Trim();

                string pagConjuge = this.ExtractData(this._cachedResult, "_Pagador_Conjuge")?.Trim();
                if (!string.IsNullOrWhiteSpace(pagConjuge) && !invalidStrings.Contains(pagConjuge))
                {
                    value += " e " + pagConjuge;
                }
            }
            else if (string.Equals(variable, "NomesPagadores", StringComparison.InvariantCultureIgnoreCase))
            {
                // Same pattern with identity numbers: 'Ana (BI: N1) e Rui (BI: N2)'. The spouse's
                // BI is appended only when the spouse name itself is usable.
                value = this.ExtractData(this._cachedResult, "_Pagador_Nome")?.Trim();
                string pagPagador = this.ExtractData(this._cachedResult, "_Pagador_BIPagador")?.Trim();
                if (!string.IsNullOrWhiteSpace(pagPagador) && !invalidStrings.Contains(pagPagador))
                {
                    value += " (BI: " + pagPagador + ")";
                }

                string pagConjuge = this.ExtractData(this._cachedResult, "_Pagador_Conjuge")?.Trim();
                string pagPagConjuge = this.ExtractData(this._cachedResult, "_Pagador_BIConjuge")?.Trim();
                if (!string.IsNullOrWhiteSpace(pagConjuge) && !invalidStrings.Contains(pagConjuge))
                {
                    value += " e " + pagConjuge;
                    if (!string.IsNullOrWhiteSpace(pagPagConjuge) && !invalidStrings.Contains(pagPagConjuge))
                    {
                        value += " (BI: " + pagPagConjuge + ")";
                    }
                }
            }
            else if (string.Equals(variable, "NIFPagadores", StringComparison.InvariantCultureIgnoreCase))
            {
                // Example: NIFs '111' and '222' give 'contribuinte(s) 111 e 222 respectivamente'.
                // The prefix is added even when only the payer's NIF exists.
                value = this.ExtractData(this._cachedResult, "_Pagador_NContribuinte")?.Trim();

                string pagConjuge = this.ExtractData(this._cachedResult, "_Pagador_NContribuinteConjuge")?.Trim();
                if (!string.IsNullOrWhiteSpace(pagConjuge) && !invalidStrings.Contains(pagConjuge))
                {
                    value += " e " + pagConjuge + " respectivamente";
                }

                value = "contribuinte(s) " + value;
            }
            else if (string.Equals(variable, "NomeNIFPagadores", StringComparison.InvariantCultureIgnoreCase))
            {
                // Like NomesPagadores, but with the payer's and the spouse's NIF in '(NIF: ...)'
                // after each name.
                value = this.ExtractData(this._cachedResult, "_Pagador_Nome")?.Trim();

                string pagPagador = this.ExtractData(this._cachedResult, "_Pagador_NContribuinte")?.Trim();
                if (!string.IsNullOrWhiteSpace(pagPagador) && !invalidStrings.Contains(pagPagador))
                {
                    value += " (NIF: " + pagPagador + ")";
                }

                string pagConjuge = this.ExtractData(this._cachedResult, "_Pagador_Conjuge")?.Trim();
                string pagPagConjuge = this.ExtractData(this._cachedResult, "_Pagador_NContribuinteConjuge")?.Trim();
                if (!string.IsNullOrWhiteSpace(pagConjuge) && !invalidStrings.Contains(pagConjuge))
                {
                    value += " e " + pagConjuge;
                    if (!string.IsNullOrWhiteSpace(pagPagConjuge) && !invalidStrings.Contains(pagPagConjuge))
                    {
                        value += " (NIF: " + pagPagConjuge + ")";
                    }
                }
            }
            else if (string.Equals(variable, "NomeProcurador", StringComparison.InvariantCultureIgnoreCase))
            {
                // With no proxy the cache holds null for Procurador, and ExtractData reports that
                // as NOTFOUND. Such payers therefore get an empty string instead of the phrase.
                string pagProcurador = this.ExtractData(this._cachedResult, "_Procurador_Nome")?.Trim();
                if (!string.IsNullOrWhiteSpace(pagProcurador)
                    && pagProcurador != ERROR
                    && pagProcurador != NOTFOUND
                    )
                {
                    value = " e com o seu procurador " + pagProcurador;
                }
                else
                {
                    value = string.Empty;
                }
            }
            else if (string.Equals(variable, "RepresentacaoLegalCondominio", StringComparison.InvariantCultureIgnoreCase))
            {
                // Produces 'Nome sito Morada, contribuinte NIF'. The address is used untrimmed,
                // while the name and NIF are trimmed.
                string condNome = this.ExtractData(this._cachedResult, "_Condominio_Nome")?.Trim();
                string condMorada = this.ExtractData(this._cachedResult, "_Condominio_Morada");
                string condNIF = this.ExtractData(this._cachedResult, "_Condominio_NContribuinte")?.Trim();

                value = condNome + " sito " + condMorada + ", contribuinte " + condNIF;
            }
            else if (string.Equals(variable, "MoradaRepresentacao", StringComparison.InvariantCultureIgnoreCase))
            {
                // Without a proxy, the Procurador lookup gives NOTFOUND, or ERROR for a null
                // column, and the payer's billing address is used. Otherwise the proxy's address
                // is used.
                if (this.ExtractData(this._cachedResult, "_Procurador_CodProcurador")?.Trim() is string procurador
                    && (procurador == ERROR || procurador == NOTFOUND))
                {
                    value = this.ExtractData(this._cachedResult, "_Pagador_MoradaFact");
                }
                else
                {
                    value = this.ExtractData(this._cachedResult, "_Procurador_Morada");
                }
            }
            else if (string.Equals(variable, "Counter", StringComparison.InvariantCultureIgnoreCase))
            {
                // The pre-increment makes the first use in an instance return '1', the next '2',
                // and so on.
                value = (++this._counter).ToString();
            }
            else if (string.Equals(variable, "TotalEntregasExtenso", StringComparison.InvariantCultureIgnoreCase))
            {
                // Rounded to two decimals and formatted in the current culture's currency format,
                // followed in parentheses by NumExtenso's text for the same amount.
                var valor = Math.Round(this.GetTotalEntregas(this.Filter), 2);
                value = valor.ToString("C2") + " (" + NumExtenso.GetValorMonetario(valor) + ")";
            }
            else if (this.Filter.HolderId > 0) // Variable requires Holder info
            {
                // These holder-dependent names are reached only when a holder is set. With
                // HolderId 0 they keep defaultValue.
                if (string.Equals(variable, "FracoesMoradas", StringComparison.InvariantCultureIgnoreCase))
                {
                    string template = " da fracção autónoma designada pela letra {0} situada na {1} ({2}),";
                    var builder = new StringBuilder();

                    // Units in the filtered commonhold where the holder is either landlord or
                    // tenant, each paired with its commonhold's address.
                    var query = from unit in dbContext.Units
                                join commonhold in dbContext.Commonholds on unit.CommonholdId equals commonhold.Id
                                where (unit.CommonholdId == this.Filter.CommonholdId)
                                    && (
                                        (unit.LandlordId == this.Filter.HolderId)
                                        ||
                                        (unit.TenantId == this.Filter.HolderId)
                                    )
                                select new
                                {
                                    unit.Id,
                                    unit.Name,
                                    commonhold.Address
                                };

                    var result = query.ToList();

                    // With no matching units, value keeps defaultValue instead of becoming empty,
                    // so it falls through to ExtractData.
                    if (result != null && result.Count > 0)
                    {
                        foreach (var row in result)
                        {
                            // Each unit adds one phrase: {0} is the trimmed unit Id, {1} the
                            // commonhold address and {2} the unit name. Phrases are joined with
                            // nothing but the template's trailing comma.
                            builder.Append(string.Format(
                                                    template, 
                                                    row.Id.Trim(), 
                                                    row.Address,
                                                    row.Name
                                                ));
                        }

                        value = builder.ToString();
                    }
                }
                else if (string.Equals(variable, "FracoesLetras", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Same unit filter as above, but it selects only the trimmed Ids in ascending
                    // order.
                    var query = from unit in dbContext.Units
                                join commonhold in dbContext.Commonholds on unit.CommonholdId equals commonhold.Id
                                where (unit.CommonholdId == this.Filter.CommonholdId)
                                    && (
                                        (unit.LandlordId == this.Filter.HolderId)
                                        ||
                                        (unit.TenantId == this.Filter.HolderId)
                                    )
                                orderby unit.Id.Trim()
                                select unit.Id.Trim();
                    List<string> letters = query.ToList();

                    if (letters.Count == 0)
                    {
                        value = string.Empty;
                    }
                    else if (letters.Count == 1)
                    {
                        value = letters[0];
                    }
                    else
                    {
                        // Example: A, B, C become 'A, B e C', and A, B become 'A e B'. No units
                        // give an empty string and one unit gives its Id alone.
                        IEnumerable<string> firstLetters = letters.Take(letters.Count - 1);
                        value = string.Join(", ", firstLetters);
                        value += " e " + letters.Last();
                    }
                }
                else if (string.Equals(variable, "DividaPagadorValor", StringComparison.InvariantCultureIgnoreCase))
                {
                    // Keys built from the filter, so the debt total covers this holder in this
                    // commonhold.
                    PagadorKey pagador = new PagadorKey();
                    pagador.ID = this.Filter.HolderId;
                    CondominioKey comm = new CondominioKey();
                    comm.ID = this.Filter.CommonholdId;

                    var sumDebts = DividaController.GetSumDividasPagador(pagador, comm);
                    // A total of zero or less leaves defaultValue. This variable has no wording
                    // for the no-debt case, unlike DividaPagador below.
                    if (sumDebts > decimal.Zero)
                    {
                        var valor = Math.Round(sumDebts, 2);
                        value = valor.ToString("C2") + " (" + NumExtenso.GetValorMonetario(valor) + ")";
                    }
                }
                else if (string.Equals(variable, "DividaPagador", StringComparison.InvariantCultureIgnoreCase))
                {
                    PagadorKey pagador = new PagadorKey();
                    pagador.ID = this.Filter.HolderId;
                    CondominioKey comm = new CondominioKey();
                    comm.ID = this.Filter.CommonholdId;

                    // Same debt total as DividaPagadorValor, but a total of zero or less reads as
                    // all accounts settled.
                    var sumDebts = DividaController.GetSumDividasPagador(pagador, comm);
                    if (sumDebts <= decimal.Zero)
                    {
                        value = "todas as contas saldadas com o condomínio";
                    }
                    else
                    {
                        var valor = Math.Round(sumDebts, 2);
                        value = "dívida ao condomínio no valor de " + valor.ToString("C2") + " (" + NumExtenso.GetValorMonetario(valor) + ")";
                    }
                }
                else if (string.Equals(variable, "DeclaracaoDivida", StringComparison.InvariantCultureIgnoreCase))
                {
                    PagadorKey pagador = new PagadorKey();
                    pagador.ID = this.Filter.HolderId;
                    CondominioKey comm = new CondominioKey();
                    comm.ID = this.Filter.CommonholdId;
                    
                    // Gives only a two-way label for the same debt total.
                    var sumDebts = DividaController.GetSumDividasPagador(pagador, comm);
                    if (sumDebts <= decimal.Zero)
                    {
                        value = "Não Dívida";
                    }
                    else
                    {
                        value = "Dívida";
                    }
                }
            }

            this._logger.Debug("Solved '{Type}' variable '{Variable}' as '{Value}'", "calculated", variable, value);

            return value;
        }

        /// <summary>
        /// A null dictionary or a missing key gives NOTFOUND. Keys are matched with the
        /// dictionary's own comparer.
        /// </summary>
        private string SolveInputData(string variable)
        {
            if (this.InputData == null)
            {
                return NOTFOUND;
            }

            if (this.InputData.ContainsKey(variable))
            {
                string value = this.InputData[variable];

                this._logger.Debug("Solved '{Type}' variable '{Variable}' as '{Value}'", "input", variable, value);

                return value;
            }

            return NOTFOUND;
        }

        /// <summary>
        /// The name's suffix picks the solver, first match wins, in the order Ata, MinutaJP,
        /// Alienacao. Each gets this instance as context and the helper text as content. No match,
        /// or a solver that returns null, gives NOTFOUND.
        /// </summary>
        private async Task<string> SolveContextAsync(string variable, string content)
        {
            string value = null;

            if (variable.EndsWith("Ata"))
            {
                value = this._solverFactory.Create<AtaSolver>().SolveSimple(this, content);
            }
            else if (variable.EndsWith("MinutaJP"))
            {
                value = this._solverFactory.Create<MinutaJPSolver>().SolveSimple(this, content);
            }
            else if (variable.EndsWith("Alienacao"))
            {
                value = await this._solverFactory.Create<AlienacaoSolver>().SolveSimpleAsync(this, content).ConfigureAwait(false);
            }

            this._logger.Debug("Solved '{Type}' variable '{Variable}' as '{Value}'", "context", variable, value);

            return value ?? NOTFOUND;
        }

        /// <summary>
        /// Works only with a holder. It adds the receipts total to the credits total and floors the
        /// result at zero, so a sum of -20 returns 0 while a sum of 70 returns 70.
        /// </summary>
        private decimal GetTotalEntregas(EntitySearchFilter filter)
        {
            if (filter.HolderId > 0)
            {
                return Math.Max(
                        ReciboController.GetTotalHolderReceipts(filter).Sum(sel => sel.Valor) +
                        CreditoService.GetCreditos(filter).Sum(sel => sel.Valor),
                        decimal.Zero
                    );
            }

            return decimal.Zero;
        }

        /// <summary>
        /// Reads a value from the cached anonymous object by name. '_Table_Field' reads property
        /// Field of property Table, '_Field' reads a top-level property, and any other name goes to
        /// GetCalculatedValue. In the table form the result stays NOTFOUND when either property is
        /// missing or the table object is null.
        /// </summary>
        private string ExtractData(object data, string variable)
        {
            string value = NOTFOUND;

            string parentProperty = GetTable(variable);
            string property = GetField(variable);

            if (!string.IsNullOrWhiteSpace(parentProperty))
            {
                Type type = data.GetType();

                if (type.GetProperty(parentProperty) != null)
                {
                    object inner = type.GetProperty(parentProperty).GetValue(data);
                    if (inner != null)
                    {
                        Type innerType = inner.GetType();

                        PropertyInfo pinfo = innerType.GetProperty(property);
                        if (pinfo != null)
                        {
                            var val = pinfo.GetValue(inner);
                            // A null property value becomes ERROR, not NOTFOUND, so an empty
                            // column can be told apart from an unknown name.
                            value = (val == null) ? ERROR : val.ToString();

                            // Blank or null values get one retry with GetAlternativeField's name
                            // on the same inner object, and the first result stays if that
                            // property does not exist. Example: a null
                            // '_Nomeacao_DataEnvioComprovativoAusentes' retries as Data and
                            // returns the appointment meeting date.
                            if (string.IsNullOrWhiteSpace(value.Trim()) || value == ERROR)
                            {
                                string orig = property;
                                property = this.GetAlternativeField(parentProperty, property);
                                this._logger.Debug(
                                    "Variable {Variable} not found using {OriginalField}! Will try with alternative field {Field}",
                                    variable,
                                    orig,
                                    property
                                    );

                                if (!string.IsNullOrWhiteSpace(property))
                                {
                                    pinfo = innerType.GetProperty(property);
                                    if (pinfo != null)
                                    {
                                        val = pinfo.GetValue(inner);
                                        value = (val == null) ? ERROR : val.ToString();
                                    }
                                }
                            }
                        }
                    }
                }

                this._logger.Debug("Solved '{Type}' variable '{Variable}' as '{Value}'", "tableField", variable, value);
            }
            else if (!string.IsNullOrWhiteSpace(property))
            {
                // Top-level lookup for names whose only underscore is the leading one; '_Presente'
                // gives 'True' or 'False'. A null value keeps NOTFOUND. An unknown name makes
                // GetProperty return null, and the call then throws, which SolveFieldAsync turns
                // into ERROR.
                var val = data.GetType().GetProperty(property).GetValue(data);
                if (val != null)
                {
                    value = val.ToString();
                }

                this._logger.Debug("Solved '{Type}' variable '{Variable}' as '{Value}'", "field", variable, value);
            }
            else
            {
                // Names without a leading '_' have no table or field, so they are treated as
                // calculated values.
                value = this.GetCalculatedValue(variable);

                this._logger.Debug("Solved '{Type}' variable '{Variable}' as '{Value}'", "calculated", variable, value);
            }

            return value;
        }

        /// <summary>
        /// The table part sits between the leading '_' and the last '_', so '_Pagador_Nome' gives
        /// 'Pagador'. A name whose only underscore is the first character gives an empty table.
        /// </summary>
        private string GetTable(string variable)
        {
            string table = string.Empty;
            if (!string.IsNullOrWhiteSpace(variable) && variable[0] == '_' && variable.LastIndexOf('_') > 0)
            {
                table = variable.Substring(1, variable.LastIndexOf('_') - 1);
            }

            return table;
        }

        /// <summary>
        /// The field part follows the last '_': '_Pagador_Nome' gives 'Nome' and '_Presente' gives
        /// 'Presente'. Names not starting with '_' give an empty field.
        /// </summary>
        private string GetField(string variable)
        {
            string field = string.Empty;
            if (!string.IsNullOrWhiteSpace(variable) && variable[0] == '_')
            {
                if (variable.Contains('#'))
                {
                    int indexModifier = variable.LastIndexOf('_') + 1; // Here we remove possible modifiers (e.g.: _H_NIF#CODE)
                    // For '_H_NIF#CODE' the start index is 3 and '#' is at 6, so the field is the
                    // three characters 'NIF'.
                    field = variable.Substring(indexModifier, variable.IndexOf('#') - indexModifier);
                }
                else
                {
                    field = variable.Substring(variable.LastIndexOf('_') + 1);
                }
            }

            return field;
        }

        /// <summary>
        /// Takes everything after the first '#', so 'A#B#C' yields 'B#C', which matches no case in
        /// GetModifiedValue and becomes UNMODIFIED.
        /// </summary>
        private string GetModifier(string variable)
        {
            string modifier = string.Empty;
            if (!string.IsNullOrWhiteSpace(variable) && variable.Contains('#'))
            {
                modifier = variable.Substring(variable.IndexOf('#') + 1);
            }

            return modifier;
        }

        /// <summary>
        /// Only names starting with 'DataDocumento' get a value: today's date in the current
        /// culture's short format. Every other name gets a fixed marker string that is not in
        /// invalidStrings, so a modifier would still be applied to it.
        /// </summary>
        private string GetCalculatedValue(string variable, string input = null)
        {
            if (variable.StartsWith("DataDocumento"))
            {
                return DateTime.Now.ToShortDateString();
            }
            else
            {
                return "!!!!!!!!! UNCALCULATED !!!!!!!!!";
            }
        }

        /// <summary>
        /// Blank values and sentinels pass through unchanged. The date cases parse with the current
        /// culture and throw on text that is not a date, which SolveFieldAsync turns into ERROR. An
        /// unrecognised modifier replaces the value with UNMODIFIED.
        /// </summary>
        private string GetModifiedValue(string modifier, string value)
        {
            if (!string.IsNullOrWhiteSpace(value) && !invalidStrings.Contains(value))
            {
                switch (modifier)
                {
                    case "ShortDate":
                        return DateTime.Parse(value).ToShortDateString();

                    case "LongDate":
                        // Two-digit day, full month name and four-digit year, joined by 'de'. The
                        // month name follows the current culture.
                        return DateTime.Parse(value).ToString("dd 'de' MMMM 'de' yyyy");

                    case "Year":
                        return DateTime.Parse(value).Year.ToString();

                    case "NextYear":
                        // The year after the parsed date's year, written as digits.
                        int year = DateTime.Parse(value).Year;
                        year++;
                        return year.ToString();

                    case "Linha1":
                    case "Linha2":
                        // Linha1 is the text before the first Environment.NewLine, or the whole
                        // value when there is none.
                        if (modifier == "Linha1" && value.IndexOf(Environment.NewLine) >= 0)
                        {
                            return value.Substring(0, value.IndexOf(Environment.NewLine));
                        }
                        else if (modifier == "Linha2" && value.IndexOf(Environment.NewLine) >= 0 && value.IndexOf(Environment.NewLine) <= value.Length - 2)
                        {
                            // Linha2 needs a newline that is not the value's last characters.
                            // Empty lines are dropped before picking, so 'L1', two newlines and
                            // then 'L2' give 'L2'. A value with only one non-empty line is
                            // returned whole.
                            string[] lines = value.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                            return lines.Length > 1 ? lines[1] : value;
                        }
                        else
                        {
                            return value;
                        }

                    case "LinhasJuntas":
                        // Joins a multi-line value into one line, with '; ' where each
                        // Environment.NewLine was.
                        return value.Replace(Environment.NewLine, "; ");

                    case "TipoAssembleia":
                        // bool.Parse accepts 'True' or 'False' in any letter case and throws on
                        // anything else, which becomes ERROR upstream.
                        if (bool.Parse(value))
                            return "Extraordinária";
                        else
                            return "Ordinária";
                        
                    default:
                        return UNMODIFIED;
                }
            }

            return value;
        }

        /// <summary>
        /// Gives the fallback property for ExtractData's retry, looked up on the same inner object.
        /// MoradaFact falls back to Morada, and NContribuinte to the table name plus
        /// 'Contribuinte'. The appointment proof date falls back to Data. Anything else falls back
        /// to table plus field, so 'Pagador' and 'Email' give 'PagadorEmail'.
        /// </summary>
        private string GetAlternativeField(string table, string field)
        {
            switch (field)
            {
                case "MoradaFact":
                    return "Morada";

                case "NContribuinte":
                    return table + "Contribuinte";

                case "DataEnvioComprovativoAusentes":
                    return "Data";

                default:
                    return table + field;
            }
        }
        #endregion
    }
}
