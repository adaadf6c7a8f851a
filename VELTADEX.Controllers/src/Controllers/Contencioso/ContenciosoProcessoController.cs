/*
 * Manages litigation cases for a payer in a building through the Processos table, together with
 * the payer's collection-state row in CobrancaPagadoresEstados and, on async deletion, the payer's
 * settlements in a second context. Each method opens and disposes its own context, so no database
 * state is carried between calls; the only shared state is the static transition table and the
 * logger. A case starts at Elegivel through CreateProcesso and moves only along that table through
 * UpdateEstadoProcesso. Deletion is logical: the case moves to Apagado, which the building-wide
 * reads exclude. Stages are stored as a one-character string made by casting the enum value to
 * char.
 */
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.UTL;
using Serilog;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Linq;
using static VELTADEX.DTO.ContenciosoEstadoKey;

namespace VELTADEX.Controllers.Contencioso
{
    /// <summary>
    /// Every action below is independent; apart from the static logger and transition table the
    /// controller keeps no state of its own.
    /// </summary>
    public class ContenciosoProcessoController : BaseController
    {
        public ContenciosoProcessoController() : base()
        {
        }

        #region [Métodos Privados]

        /// <summary>
        /// Serilog logger tagged with this controller type, used for warnings on rejected updates
        /// and for errors before an exception is rethrown or turned into false.
        /// </summary>
        private static readonly ILogger log = Serilog.Log.ForContext(typeof(ContenciosoProcessoController));

        /// <summary>
        /// Allowed stage transitions: Elegivel may go to EntradaPipeline or Apagado,
        /// EntradaPipeline to Saneada or Apagado, Saneada only to Apagado, Divida to MinutaGerada
        /// (the small-claims draft), and Apagado is terminal with an empty list.
        /// </summary>
        private static Dictionary<ContenciosoEstados, List<ContenciosoEstados>> _maquinaEstados = new Dictionary<ContenciosoEstados, List<ContenciosoEstados>>()
        {
            {ContenciosoEstados.Elegivel, new List<ContenciosoEstados>() {ContenciosoEstados.EntradaPipeline, ContenciosoEstados.Apagado } },
            {ContenciosoEstados.EntradaPipeline, new List<ContenciosoEstados>() {ContenciosoEstados.Saneada,  ContenciosoEstados.Apagado} },
            {ContenciosoEstados.Saneada, new List<ContenciosoEstados>() {ContenciosoEstados.Apagado}},
            {ContenciosoEstados.Divida, new List<ContenciosoEstados>() {ContenciosoEstados.MinutaGerada}},
            {ContenciosoEstados.Apagado, new List<ContenciosoEstados>()}
        };

        #endregion

        #region Actions

        /// <summary>
        /// Cria processo
        /// </summary>
        /// <param name="condominio">Chave de Condominio</param>
        /// <param name="pagador">Chave do Pagador</param>
        public ContenciosoProcessoKey CreateProcesso(CondominioKey condominio, PagadorKey pagador, DateTime dataInicioDivida, DateTime dataFimDivida)
        {
            // The key starts with ID 0 and is completed only after a successful save; any
            // exception is logged and rethrown, so a caller never receives it half-filled.
            var createdItem = new ContenciosoProcessoKey
            {
                ID = 0,
                Condominio = condominio,
                Pagador = pagador
            };
            try
            {
                // Only a case still in Elegivel is reused; a case for the same building and payer
                // in any later stage does not stop a new one from being created.
                string estado = ((char)ContenciosoEstados.Elegivel).ToString();
                using (var ctx = new VELTADEXEntitiesContext())
                {
                    // More than one match is only logged; the first one returned is then reused.
                    var processos = ctx.Processos.Where(sel => sel.CodCondominio == condominio.ID && sel.CodPagador == pagador.ID && sel.Estado == estado).ToList();
                    if (processos.Count > 1)
                        log.Error("Não devia haver mais que um processo aberto em estado inicial. BUG!!!");
                    Processo processo;
                    if (processos.Count == 0)
                    {
                        processo = new Processo()
                        {
                            CodCondominio = condominio.ID,
                            CodPagador = pagador.ID,
                            Estado = estado,
                            DataInicio = DateTime.Now,
                            DataInicioDivida = dataInicioDivida,
                            DataFimDivida = dataFimDivida
                        };
                        ctx.Processos.Add(processo);
                    }
                    else
                    {
                        // Reusing an open Elegivel case resets its start date to now and replaces
                        // the debt period, so calling this twice for the same pair leaves one case
                        // carrying the latest dates.
                        processo = processos[0];
                        processo.DataInicio = DateTime.Now;
                        processo.DataInicioDivida = dataInicioDivida;
                        processo.DataFimDivida = dataFimDivida;
                    }

                    // A payer with no collection-state row in this building gets one at state 1;
                    // an existing row is left as it is, whatever its value.
                    if (ctx.CobrancaPagadoresEstados.Where(t => t.CodCondominio == condominio.ID && t.CodPagador == pagador.ID).FirstOrDefault() == null)
                    {
                        ctx.CobrancaPagadoresEstados.Add(new CobrancaPagadorEstado()
                        {
                            CodCondominio = condominio.ID,
                            CodPagador = pagador.ID,
                            IDCobrancaEstado = 1
                        });
                    }

                    // One SaveChanges writes the case and the state row together; ProcessoID and
                    // DataInicio are read back only after it succeeds.
                    ctx.SaveChanges();
                    createdItem.ID = processo.ProcessoID;
                    createdItem.DataInicio = processo.DataInicio;
                }
            }
            catch (DbEntityValidationException vex)
            {
                // Joins the exception message with every entity validation message, separated by
                // semicolons, logs the result and rethrows the original exception.
                log.Error(vex.Message + " -----> " + vex.EntityValidationErrors.Select(sel => sel.ValidationErrors.Select(x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate((prev, curr) => prev + ";" + curr), vex);
                throw;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }

            return createdItem;
        }

        /// <summary>
        /// Retorna a lista de processos em contencioso de um condomíniio
        /// </summary>
        /// <param name="condominio">Condomínio</param>
        /// <returns>Lista da chave de processo</returns>
        public List<ContenciosoProcessoKey> GetProcessos(CondominioKey condominio)
        {
            using (var ctx = new VELTADEXEntitiesContext())
            {
                // Casting the enum value to char gives the one-letter code stored in Estado.
                string apagado = ((char)ContenciosoEstados.Apagado).ToString();
                // Inner joins leave out any case whose payer or building row is missing. Only the
                // given building's cases that are not deleted are returned.
                return ctx.Processos.Where(t => t.CodCondominio == condominio.ID && t.Estado != apagado)
                                    .Join(ctx.TPagador, t => t.CodPagador, tp => tp.CodPagador, (t, tp) => new { t, tp })
                                    .Join(ctx.TCondominio, h => h.t.CodCondominio, tc => tc.CodCondominio, (h, tc) => new ContenciosoProcessoKey
                                    {
                                        ID = h.t.ProcessoID,
                                        Condominio = new CondominioKey
                                        {
                                            ID = tc.CodCondominio,
                                            Nome = tc.Nome
                                        },
                                        DataInicio = h.t.DataInicio,
                                        Pagador = new PagadorKey
                                        {
                                            ID = h.t.CodPagador,
                                            Nome = h.tp.Nome
                                        }
                                    }).ToList();
            }

        }


        /// <summary>
        /// Altera o estado do processo
        /// </summary>
        /// <param name="processo">Processo a alterar</param>
        /// <param name="estado">Novo estado do contencioso</param>
        /// <returns>True se atualizado, false se ocorreu algum erro</returns>
        public bool UpdateEstadoProcesso(ContenciosoProcessoKey processo, ContenciosoEstados estado)
        {
            // Unlike CreateProcesso, failures here are logged and reported as false instead of
            // being thrown.
            try
            {
                using (var ctx = new VELTADEXEntitiesContext())
                {
                    log.Information("A atualizar estado de processo");
                    // Only the key's ID finds the case; the key's Pagador.ID is read later for the
                    // collection-state row.
                    var item = ctx.Processos.Where(t => t.ProcessoID == processo.ID).FirstOrDefault();
                    if (item == null)
                    {
                        log.Warning("Não foi encontrado o processo");
                        return false;
                    }

                    // The first character of the stored code is cast back to the enum. A current
                    // stage with no entry in the table, such as MinutaGerada, accepts no target at
                    // all. Example: a Saneada case asked to go to EntradaPipeline is not in its
                    // list, so a warning is logged, false is returned and nothing is saved.
                    ContenciosoEstados oldEstado = (ContenciosoEstados)item.Estado[0];
                    if (_maquinaEstados.ContainsKey(oldEstado) && _maquinaEstados[oldEstado].Contains(estado))
                    {
                        item.Estado = ((Char)estado).ToString();
                        // atualizar o estado no condomínio de cada processo
                        string codCondominio = item.CodCondominio;
                        // The building comes from the stored case but the payer from the caller's
                        // key. When several state rows match, only the one with the highest
                        // IDCobrancaEstado is changed; with state 1 or 2 entering the pipeline
                        // raises it to 3, while 4 stays 4.
                        var cobrancaPagador = ctx.CobrancaPagadoresEstados.Where(t => t.CodCondominio == codCondominio && t.CodPagador == processo.Pagador.ID).OrderByDescending(t => t.IDCobrancaEstado).FirstOrDefault();
                        if (cobrancaPagador != null)
                        {
                            // ao passar para estado de entrada na pipeline o pagador passa para o estado 3
                            if (cobrancaPagador.IDCobrancaEstado < 3 && estado == ContenciosoEstados.EntradaPipeline)
                                cobrancaPagador.IDCobrancaEstado = 3;

                            // ao passar para estado apagado remove-se o estado de cobrança do pagador, mas não é específico ao processo
                            if (estado == ContenciosoEstados.Apagado)
                            {
                                ctx.CobrancaPagadoresEstados.Remove(cobrancaPagador);
                            }
                        }
                    }
                    else
                    {
                        log.Warning(String.Format("Tentativa de passar para um estado inválido de contencioso ({0}) do processo {1}", estado.ToString(), processo.ID));
                        return false;
                    }
                    // Reached only after an allowed transition; the stage and any collection-state
                    // change or removal are saved in one call.
                    ctx.SaveChanges();
                    return true;
                }
            }
            catch (DbEntityValidationException vex)
            {
                log.Error(vex.Message + " -----> " + vex.EntityValidationErrors.Select(sel => sel.ValidationErrors.Select(x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate((prev, curr) => prev + ";" + curr), vex);
                return false;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Altera as datas do processo (para engenharia financeira)
        /// </summary>
        /// <param name="processo">Processo a alterar</param>
        /// <param name="dataInicio">Início de dívida</param>
        /// <param name="dataFim">Fim de dívida</param>
        /// <returns>True se atualizado, false se ocorreu algum erro</returns>
        public bool UpdateDatasProcesso(ContenciosoProcessoKey processo, DateTime? dataInicio, DateTime? dataFim)
        {
            try
            {
                using (var ctx = new VELTADEXEntitiesContext())
                {
                    // No state change happens here; only the two debt dates are replaced.
                    log.Information("A atualizar estado de processo");
                    var item = ctx.Processos.Where(t => t.ProcessoID == processo.ID).FirstOrDefault();
                    if (item == null)
                    {
                        log.Warning("Não foi encontrado o processo");
                        return false;
                    }

                    // Null arguments clear the stored dates; values are written without checking
                    // their order or the case's stage.
                    item.DataInicioDivida = dataInicio;
                    item.DataFimDivida = dataFim;

                    // True only when SaveChanges reports at least one written entry, so false
                    // covers a missing case, an error, or nothing written.
                    return ctx.SaveChanges() > 0;
                }
            }
            catch (DbEntityValidationException vex)
            {
                log.Error(vex.Message + " -----> " + vex.EntityValidationErrors.Select(sel => sel.ValidationErrors.Select(x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate((prev, curr) => prev + ";" + curr), vex);
                return false;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Apaga logicamente o processo
        /// </summary>
        /// <param name="processo">Processo a apagar</param>
        /// <returns>True se eliminado, false se ocorreu algum erro</returns>
        public bool DeleteProcesso(ContenciosoProcessoKey processo)
        {
            // Succeeds only from Elegivel, EntradaPipeline or Saneada, the stages whose list
            // contains Apagado; a case already deleted returns false.
            return UpdateEstadoProcesso(processo, ContenciosoEstados.Apagado);
        }

        /// <summary>
        /// The commonhold's processes not deleted, named after their payer.
        /// </summary>
        public List<ContenciosoProcessoKey> GetProcessosAtivos(CondominioKey condominio)
        {
            var apagado = ((char)ContenciosoEstados.Apagado).ToString();
            using (var ctx = new VELTADEXEntitiesContext())
            {
                // Same filter and joins as the single-argument GetProcessos, but the key's Nome is
                // set to the payer's name and the payer ID comes from TPagador rather than the
                // case row.
                return (from p in ctx.Processos
                        join tp in ctx.TPagador on p.CodPagador equals tp.CodPagador
                        join tc in ctx.TCondominio on p.CodCondominio equals tc.CodCondominio
                        where p.CodCondominio == condominio.ID && p.Estado != apagado
                        select new ContenciosoProcessoKey
                        {
                            ID = p.ProcessoID,
                            Nome = tp.Nome,
                            Condominio = new CondominioKey { ID = tc.CodCondominio, Nome = tc.Nome },
                            DataInicio = p.DataInicio,
                            Pagador = new PagadorKey { ID = tp.CodPagador, Nome = tp.Nome }
                        }).ToList();
            }
        }

        /// <summary>
        /// The payer's processes in the commonhold that are in the given stage, named by their start date,
        /// with their debt period.
        /// </summary>
        public List<DTO.Contencioso.ContenciosoProcessoEstadoView> GetProcessos(CondominioKey condominio, PagadorKey pagador, ContenciosoEstados estado)
        {
            var codigo = ((char)estado).ToString();
            using (var ctx = new VELTADEXEntitiesContext())
            {
                // The query is materialized before Select because LINQ to Entities cannot
                // translate ToShortDateString to SQL; Nome is the start date in the current
                // culture's short format. Condominio and Pagador are the caller's keys passed
                // through, not reloaded. Passing Apagado here returns deleted cases as well.
                return ctx.Processos.Where(p => p.CodCondominio == condominio.ID && p.CodPagador == pagador.ID && p.Estado == codigo).ToList()
                    .Select(p => new DTO.Contencioso.ContenciosoProcessoEstadoView { ID = p.ProcessoID, Nome = p.DataInicio.ToShortDateString(), Condominio = condominio, Pagador = pagador, DataInicio = p.DataInicio, DataInicioDivida = p.DataInicioDivida, DataFimDivida = p.DataFimDivida })
                    .ToList();
            }
        }

        /// <summary>
        /// Deletes the process; when the payer has active settlements in the commonhold, they are
        /// made inactive too if confirm agrees.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> DeleteProcessoAsync(ContenciosoProcessoKey processo, Func<bool> confirm)
        {
            // Settlements are read through a different context from the one DeleteProcesso opens,
            // so their change is saved first and on its own.
            using (var ctx = new VELTADEXCoreContext())
            {
                var active = Entities.Settlements.Settlement.SettlementStatus.Active;
                var acordos = await ctx.Settlements.Where(s => s.CommonholdId == processo.Condominio.ID && s.HolderId == processo.Pagador.ID && s.Status == active).ToListAsync().ConfigureAwait(false);
                // confirm is called only when at least one active settlement exists; a false
                // answer leaves them active, and the case is still deleted.
                if (acordos.Any() && confirm())
                {
                    acordos.ForEach(s => s.Status = Entities.Settlements.Settlement.SettlementStatus.Inactive);
                    await ctx.SaveChangesAsync().ConfigureAwait(false);
                }
            }
            // Runs whether or not settlements were changed; if it returns false, settlements
            // already made inactive stay inactive.
            return DeleteProcesso(processo);
        }

        #endregion

    }
}
