/*
 * Turns template variable names into text for a document. SetContext must run before SolveField,
 * because Filter is read on the first call. The first SolveField call reads one row of values from
 * the database and caches it as nested anonymous groups, which are kept for the instance's
 * lifetime; SetContext does not clear them. A name that IsA matches to the calculated, input or
 * context wildcard goes, minus its first character, to the matching solver. Whatever stays
 * UNRESOLVED is looked up by reflection on the cache as _Table_Field#Modifier. Exceptions become
 * the ERROR marker instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq;
using System.Text;
using VELTADEX.Controllers;
using VELTADEX.DTO;
using VELTADEX.Entities.Commonholds;
using VELTADEX.Entities.Search;
using VELTADEX.Services;
using VELTADEX.UTL;
using Serilog;

namespace VELTADEX.Documents
{
	public class VariableSolver : AbstractSolver
	{
		public static readonly string ERROR = "----- ERROR -----";
		public static readonly string UNRESOLVED = "----- UNRESOLVED -----";
		public static readonly string NOTFOUND = "----- NOT FOUND -----";
		public static readonly string UNMODIFIED = "----- UNMODIFIED -----";

		/// <summary>
		/// Marker results that the calculated fields and GetModifiedValue treat as "no value", so
		/// markers are never formatted or concatenated into text.
		/// </summary>
		private static List<string> invalidStrings = new List<string>() {
			  ERROR
			, UNRESOLVED
			, NOTFOUND
			, UNMODIFIED
		};

		// - - - - - -

		private readonly ILogger _logger;
		/// <summary>
		/// Invoked once per SolveField call, and the context is disposed when that call ends.
		/// </summary>
		private readonly Func<IDocumentDbContext> _dbContextFactory;

		/// <summary>
		/// ExtractData reads this by reflection, so the group and property names below are the
		/// table and field names that templates use.
		/// </summary>
		private object _cachedResult;

		// - - - - -

		protected internal SearchFilter Filter { get; set; }

		protected internal AssembleiaKey Assembleia { get; set; }

		protected internal Dictionary<string, string>  InputData { get; set; }

		// - - -

		private short _counter;

		// - - - - -

		public VariableSolver(ILogger logger, Func<IDocumentDbContext> dbContextFactory)
		{
			_logger = logger;
			_dbContextFactory = dbContextFactory;
		}

		/// <summary>
		/// InputData may be null, but then any input variable throws in ContainsKey and SolveField
		/// returns ERROR.
		/// </summary>
		public void SetContext(SearchFilter search, AssembleiaKey assembleia, Dictionary<string, string> inputData = null)
		{
			Filter = search;
			Assembleia = assembleia;
			InputData = inputData;
		}

		public string SolveField(string variable, string helperText = null)
		{
			// Starts as UNRESOLVED so that, if no wildcard solver replaces it, the lookup below
			// falls through to ExtractData.
			var result = UNRESOLVED;

			using (var dbContext = _dbContextFactory.Invoke())
			{
				try
				{
					if (_cachedResult == null)
					{
						dbContext.Initialize();
						// A HolderId of zero or less, or a null Assembleia, is passed as null.
						var vv = dbContext.GetVariablesValues(Filter.CommonholdId,
							Filter.HolderId > 0 ? (int?) Filter.HolderId : null, Assembleia != null ? (int?) Assembleia.ID : null);

						if (vv == null)
						{
							// Leaves the cache empty, so the next call queries again.
							return result;
						}


						// Procurador is null when CodProcurador is 0, so every _Procurador_ lookup
						// then yields NOT FOUND. Nomeacao and Regra500 are AssembleiaKey objects,
						// so their fields are read under AssembleiaKey's own property names.
						_cachedResult = new
						{
							TipoPagador = vv.TipoPagador,
							Condominio = new
							{
								vv.CodCondominio,
								vv.CondominioNome,
								vv.CondominioContribuinte,
								vv.CondominioMorada,
								vv.DtConstrucao,
								vv.DtAdmissao,
								vv.Exercicio,
								vv.NZonas,
								vv.NFraccoes,
								vv.Permilagem,
								vv.PermSeg,
								vv.CodGestor,
								vv.CodConstrutor,
								vv.CondominioObs,
								vv.FR,
								vv.FRPerc,
								vv.Estado,
								vv.DiaEmisAviso,
								vv.DiaVenc,
								vv.PagOrcamento,
								vv.PagFR,
								vv.ArtigoMatricial,
								vv.DescPredial,
								vv.NFracSegur,
								vv.IDCredor,
								vv.ConservatoriaRegistoPredial,
								vv.FreguesiaRegistoPredial,
								vv.Sufixo,
								vv.Senha_Financas
							},
							Pagador = new
							{
								vv.CodPagador,
								vv.PagadorNome,
								vv.PagadorMorada,
								vv.MoradaFact,
								vv.PagadorContribuinte,
								vv.Telefones,
								vv.PagadorObs,
								vv.LimiteCredito,
								vv.DtNascimento,
								vv.Profissao,
								vv.Email,
								vv.Banco,
								vv.NConta,
								vv.NIB,
								vv.CodTipo,
								vv.Referencia,
								vv.BIPagador,
								vv.Matriculas,
								vv.Email1,
								vv.Email2,
								vv.Conjuge,
								vv.BIConjuge,
								vv.DtNascimentoConjuge,
								vv.EstadoCivil,
								vv.FormaTratamento,
								vv.NContribuinteConjuge,
								vv.GCMaisEmail,
								vv.GCMaisCarta,
								vv.TipoDoc
							},
							Procurador = vv.CodProcurador == 0
								? null
								: new
								{
									vv.CodProcurador,
									vv.ProcuradorNome,
									vv.ProcuradorMorada
								},
							Assembleia = new
							{
								vv.CodAssembleia,
								vv.CodCondominio,
								vv.Data,
								vv.AssembleiaMorada,
								vv.Hora,
								vv.DataAlter,
								vv.HoraAlter,
								vv.Assunto,
								vv.Deliberacoes,
								vv.Ficheiro,
								vv.AssembleiaObs,
								vv.Extraordinaria,
								vv.TextoFinal,
								vv.DataFim,
								vv.HoraFim
							},
							Nomeacao = vv.NomeacaoAta == null
								? null
								: new AssembleiaKey
								{
									ID = vv.NomeacaoAssembleia.Value,
									Ata = vv.NomeacaoAta,
									Data = vv.NomeacaoData.Value,
									DataEnvioComprovativoAusentes = vv.NomeacaoEnvioCTTAusentes
								},
							Regra500 = vv.Regra500Ata == null
								? null
								: new AssembleiaKey
								{
									ID = vv.Regra500Assembleia.Value,
									Ata = vv.Regra500Ata,
									Data = vv.Regra500Data.Value,
									DataEnvioComprovativoAusentes = vv.Regra500EnvioCTTAusentes
								},
							Presente = vv.Presente == 1
						};

						_logger.Debug("Read variables from database");
					}

					if (IsA(variable, Wildcards.Calculus))
					{
						result = SolveCalculatedField(variable.Substring(1), result, dbContext);
					}

					if (IsA(variable, Wildcards.Input))
					{
						result = SolveInputData(variable.Substring(1));
					}

					if (IsA(variable, Wildcards.Context))
					{
						result = SolveContext(variable.Substring(1), helperText);
					}

					// Also reached when SolveCalculatedField returns its default for an
					// unrecognised name. In that case the full name, prefix included, goes to
					// ExtractData.
					if (string.Compare(result, UNRESOLVED) == 0)
					{
						result = ExtractData(_cachedResult, variable);
					}
				}
				catch (Exception e)
				{
					// Any failure is logged and the field becomes ERROR; nothing is rethrown to
					// the caller.
					_logger.Error(e, "Could not solve variable {Variable}", variable);
					result = ERROR;
				}
			}

			return result;
		}

		// -

		private string SolveCalculatedField(string variable, string defaultValue, IDocumentDbContext dbContext)
		{
			var result = defaultValue;

			// For example, Nome "X", BIPagador "1" and Conjuge "Y" with no spouse BI yield "X (BI:
			// 1) e Y". The spouse's BI is appended only when a spouse name is present.
			if (string.Compare(variable, "NomesPagadores") == 0)
			{
				result = ExtractData(_cachedResult, "_Pagador_Nome");
				var bi = ExtractData(_cachedResult, "_Pagador_BIPagador");

				if (!string.IsNullOrWhiteSpace(bi) && !invalidStrings.Contains(bi))
				{
					result += $" (BI: {bi})";
				}

				var conj = ExtractData(_cachedResult, "_Pagador_Conjuge");
				var biconj = ExtractData(_cachedResult, "_Pagador_BIConjuge");

				if (!string.IsNullOrWhiteSpace(conj) && !invalidStrings.Contains(conj))
				{
					result += $" e {conj}";

					if (!string.IsNullOrWhiteSpace(biconj) && !invalidStrings.Contains(biconj))
					{
						result += $" (BI: {biconj})";
					}
				}
			}
			else if (string.Compare(variable, "NomeProcurador") == 0)
			{
				var nomeProc = ExtractData(_cachedResult, "_Procurador_Nome");

				// An absent Procurador gives NOT FOUND here, so the result is an empty string
				// rather than a marker.
				if (!string.IsNullOrWhiteSpace(nomeProc) && nomeProc != ERROR & nomeProc != NOTFOUND)
				{
					result = $" e com o seu procurador {nomeProc}";
				}
				else
				{
					result = string.Empty;
				}
			}
			else if (string.Compare(variable, "MoradaRepresentacao") == 0)
			{
				var codProc = ExtractData(_cachedResult, "_Procurador_CodProcurador");

				// No procurador group means the payer's billing address is used.
				// "_Procurador_Morada" resolves through the alternative field "ProcuradorMorada".
				if (codProc == ERROR || codProc == NOTFOUND)
				{
					result = ExtractData(_cachedResult, "_Pagador_MoradaFact");
				}
				else
				{
					result = ExtractData(_cachedResult, "_Procurador_Morada");
				}
			}
			else if (string.Compare(variable, "Counter") == 0)
			{
				result = (++_counter).ToString();
			}
			else if (string.Compare(variable, "TotalEntregasExtenso") == 0)
			{
				var total = GetTotalEntregas(Filter);

				// The amount is formatted as currency in the current culture, followed by its
				// words from NumExtenso.
				result = $"{Math.Round(total, 2).ToString("C")} ({NumExtenso.GetValorMonetario(total)})";
			}
			else if (Filter.HolderId > 0 && string.Compare(variable, "FracoesMoradas") == 0)
			{
				// The placeholders are the unit Id (trimmed), the commonhold's address and the
				// unit's name; one clause is appended per unit.
				var fraccao = " da fracção autónoma designada pela letra {0} situada na {1} ({2}),";

				var sb = new StringBuilder();

				// Selects the commonhold's units where the holder is either landlord or tenant.
				var fracoesMorada = dbContext.Units.Join(dbContext.Commonholds, tf => tf.CommonholdId, tc => tc.Id,
					(tf, tc) => new
					{
						tf,
						tc
					}).Where(h => h.tf.CommonholdId == Filter.CommonholdId
					              && (h.tf.LandlordId == Filter.HolderId ||
					                  h.tf.TenantId == Filter.HolderId)).Select(h => new
					{
						h.tf.Id,
						Address = h.tc.Address,
						h.tf.Name
					}).ToList();

				if (fracoesMorada != null && fracoesMorada.Count > 0)
				{
					foreach (var fracao2 in fracoesMorada)
					{
						sb.Append(string.Format(fraccao, fracao2.Id.Trim(), fracao2.Address, fracao2.Name));
					}

					result = sb.ToString();
				}
			}

			_logger.Debug("Solved '{Type}' variable '{Variable}' as '{Value}'", "calculated", variable, result);

			return result;
		}

		// -

		private string SolveInputData(string variable)
		{
			// For example, "Data#LongDate" looks up key "Data" and then applies LongDate; a
			// missing key gives NOT FOUND without applying any modifier.
			var modifier = GetModifier(variable);

			if (!string.IsNullOrWhiteSpace(modifier))
			{
				variable = variable.Substring(0, variable.IndexOf('#'));
			}

			if (InputData.ContainsKey(variable))
			{
				var result = InputData[variable];

				if (!string.IsNullOrWhiteSpace(modifier))
				{
					result = GetModifiedValue(modifier, result);

					_logger.Debug("Variable {Variable} modified with '{Modifier}' to {Value}",
						variable, modifier, result);
				}

				_logger.Debug("Solved '{Type}' variable '{Variable}' as '{Value}'", "input", variable, result);

				return result;
			}

			return NOTFOUND;
		}

		// -

		private string SolveContext(string variable, string content)
		{
			string result = null;

			// The solver is chosen by the name's ending, and the helper text is passed as its
			// content. Other endings, or a null from the solver, give NOT FOUND.
			if (variable.EndsWith("Ata"))
			{
				result = AtaSolver.Instance.SolveSimple(this, content);
			}
			else if (variable.EndsWith("MinutaJP"))
			{
				result = MinutaJPSolver.Instance.SolveSimple(this, content);
			}

			_logger.Debug("Solved '{Type}' variable '{Variable}' as '{Value}'", "context", variable, result);

			return result ?? NOTFOUND;
		}

		private decimal GetTotalEntregas(SearchFilter filter)
		{
			// Receipts and credits for the holder are summed; a negative total is reported as
			// zero, and so is any filter without a holder.
			if (filter.HolderId > 0)
			{
				var recibos = ReciboController.GetTotalHolderReceipts(filter);

				decimal TotalRecibo = recibos.Sum(sel => sel.Valor);

				var creditos = CreditoService.GetCreditos(filter);

				TotalRecibo += creditos.Sum(sel => sel.Valor);

				return (TotalRecibo > decimal.Zero) ? TotalRecibo : decimal.Zero;
			}

			return decimal.Zero;
		}

		// -

		private string ExtractData(object data, string variable)
		{
			// For example, "_Pagador_Nome#Linha1" splits into table "Pagador", field "Nome" and
			// modifier "Linha1". Pagador has no "Nome" property, so the alternative "PagadorNome"
			// is read.
			var result = NOTFOUND;

			var table = GetTable(variable);
			var field = GetField(variable);
			var modifier = GetModifier(variable);

			if (!string.IsNullOrWhiteSpace(table))
			{
				var type = data.GetType();

				if (type.GetProperty(table) != null)
				{
					var prop = type.GetProperty(table).GetValue(data);

					if (prop != null)
					{
						var propType = prop.GetType();
						var propField = propType.GetProperty(field);

						if (propField == null)
						{
							propField = propType.GetProperty(GetAlternativeField(table, field));
						}

						if (propField != null)
						{
							var fieldProp = propField.GetValue(prop);
							// A null property value becomes ERROR. That, or a blank value,
							// triggers one retry with the alternative field name.
							result = fieldProp == null ? ERROR : fieldProp.ToString();

							if (string.IsNullOrWhiteSpace(result.Trim()) || result == ERROR)
							{
								var originalField = field;
								field = GetAlternativeField(table, field);

								_logger.Debug(
									"Variable {Variable} not found using {OriginalField}! Will try with alternative field {Field}",
									variable, originalField, field);

								if (!string.IsNullOrWhiteSpace(field))
								{
									propField = propType.GetProperty(field);
									if (propField != null)
									{
										fieldProp = propField.GetValue(prop);
										result = fieldProp == null ? ERROR : fieldProp.ToString();
									}
								}
							}
						}
					}
				}

				_logger.Debug("Solved '{Type}' variable '{Variable}' as '{Value}'", "tableField", variable, result);
			}
			else if (!string.IsNullOrWhiteSpace(field))
			{
				// Reached for names like "_TipoPagador", whose only underscore is at position 0.
				// An unknown top-level name makes GetProperty return null, this line throws, and
				// SolveField returns ERROR.
				var fieldValue = data.GetType().GetProperty(field).GetValue(data);
				if (fieldValue != null)
				{
					result = fieldValue.ToString();
				}

				_logger.Debug("Solved '{Type}' variable '{Variable}' as '{Value}'", "field", variable, result);
			}
			else
			{
				// Reached for names that do not start with '_'.
				result = GetCalculatedValue(variable);

				_logger.Debug("Solved '{Type}' variable '{Variable}' as '{Value}'", "calculated", variable, result);
			}

			// A modifier is applied to every result except NOT FOUND, including ERROR, which
			// GetModifiedValue returns unchanged.
			if (string.Compare(result, NOTFOUND) != 0 && !string.IsNullOrWhiteSpace(modifier))
			{
				result = GetModifiedValue(modifier, result);

				_logger.Debug("Variable {Variable} modified with '{Modifier}' to {Value}", variable, modifier, result);
			}


			return result;
		}

		// -

		private string GetTable(string variable)
		{
			var result = string.Empty;

			if (!string.IsNullOrWhiteSpace(variable) && variable[0] == '_' && variable.LastIndexOf('_') > 0)
			{
				// The table is the text between the leading '_' and the last '_'.
				result = variable.Substring(1, variable.LastIndexOf('_') - 1);
			}

			return result;
		}

		// -

		private string GetField(string variable)
		{
			var result = string.Empty;

			if (!string.IsNullOrWhiteSpace(variable) && variable[0] == '_')
			{
				if (variable.Contains('#'))
				{
					// The field is the text between the last '_' and the first '#'.
					var pos = variable.LastIndexOf('_') + 1;
					result = variable.Substring(pos, variable.IndexOf('#') - pos);
				}
				else
				{
					result = variable.Substring(variable.LastIndexOf('_') + 1);
				}
			}

			return result;
		}

		// -

		private string GetModifier(string variable)
		{
			var result = string.Empty;

			if (!string.IsNullOrWhiteSpace(variable) && variable.Contains('#'))
			{
				// The modifier is everything after the first '#'.
				result = variable.Substring(variable.IndexOf('#') + 1);
			}

			return result;
		}

		// -

		private string GetCalculatedValue(string variable, string input = null)
		{
			if (variable.StartsWith("DataDocumento"))
			{
				// Today's date in the current culture's short format.
				return DateTime.Now.ToShortDateString();
			}

			return "!!!!!!!!! UNCALCULATED !!!!!!!!!";
		}

		// -

		private string GetModifiedValue(string modifier, string value)
		{
			// Blank values and markers are returned unchanged. An unknown modifier returns
			// UNMODIFIED instead of the value.
			if (!string.IsNullOrWhiteSpace(value) && !invalidStrings.Contains(value))
			{
				switch (modifier)
				{
					case "LongDate":
						// Month names follow the current culture. A value that is not a date
						// throws here and the field becomes ERROR.
						return DateTime.Parse(value).ToString("dd 'de' MMMM 'de' yyyy");

					case "ShortDate":
						return DateTime.Parse(value).ToShortDateString();

					case "Year":
						return DateTime.Parse(value).Year.ToString();

					case "NextYear":
						return (DateTime.Parse(value).Year + 1).ToString();

					case "Linha1":
						if (value.IndexOf(Environment.NewLine) < 0)
						{
							return value;
						}

						return value.Substring(0, value.IndexOf(Environment.NewLine));

					case "Linha2":
						// A value with no line break, or with one only at its end, is returned
						// as is.
						if (value.IndexOf(Environment.NewLine) < 0 || value.IndexOf(Environment.NewLine) > value.Length - 2)
						{
							return value;
						}

						// Empty lines are dropped before indexing, so "a\r\n\r\nb" (with a Windows
						// NewLine) yields "b".
						return value.Split(new[]
							{Environment.NewLine}, StringSplitOptions.RemoveEmptyEntries)[1];

					case "TipoAssembleia":
						// Expects the text of a bool such as "True" or "False", which is what the
						// cached Extraordinaria flag produces.
						if (!bool.Parse(value))
						{
							return "Ordinária";
						}

						return "Extraordinária";

					default:
						return UNMODIFIED;
				}
			}

			return value;
		}

		// -

		private string GetAlternativeField(string table, string field)
		{
			// By default the table name is prefixed, so field "Nome" in table "Procurador" becomes
			// "ProcuradorNome".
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
	}
}
