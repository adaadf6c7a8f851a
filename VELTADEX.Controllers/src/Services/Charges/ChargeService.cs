/*
 * Reads and writes charge data for condominiums and their payers. Charge statuses go through an
 * observable repository that is loaded, saved or discarded as a whole. Charges and settlements go
 * through injected repositories. Payer lists and payer state assignments are queried directly
 * through a database context that each call creates and disposes. GetCharges merges settlement
 * counts, charges and the condominium's payers in memory. GetEstados and UpdateEstadosCondominio
 * form a read-edit-write pair: rows read with ID -1 have no stored assignment, and the update
 * inserts, changes or deletes each row according to its ID and Estado.
 */
using VELTADEX.DTO;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using VELTADEX.DAL;
using VELTADEX.Entities.Charges;
using VELTADEX.Entities.Interfaces;
using VELTADEX.Entities.Settlements;
using VELTADEX.Entities.People;
using VELTADEX.Services.Contencioso;
using VELTADEX.UTL;
using VELTADEX.UTL.Helper;
using Serilog;
using Serilog.Events;
using static VELTADEX.UTL.SharedExtensions;

namespace VELTADEX.Services.Charges
{
    public class ChargeService : BaseService
    {
        private readonly IObservableRepository _repositoryStatuses;
        private IRepository<Charge, FilterCharge> _repositoryCharges;
        private IRepository<Settlement, FilterSettlement> _repositorySettlements;

        public ChargeService(IRepository<Charge, FilterCharge> repoCharge, 
            IRepository<Settlement, FilterSettlement> repoSettlement,
            IObservableRepository<ChargeStatus> repoChargeStatus)
        {
            _repositoryStatuses = repoChargeStatus;
            _repositoryCharges = repoCharge;
            _repositorySettlements = repoSettlement;
        }

        /// <summary>
        /// One Serilog logger shared by all instances, tagged with this type as its source context.
        /// </summary>
        private static readonly ILogger log = Log.ForContext(typeof(ChargeService));

        /// <summary>
        /// Each call returns a new context; callers wrap it in using, so any query result must be
        /// materialized before the block ends.
        /// </summary>
        private DAL.VELTADEXEntitiesContext GetVELTADEXEntitiesContext()
        {
            return new DAL.VELTADEXEntitiesContext();
        }

        /// <summary>
        /// Obtém os status da cobrança.
        /// </summary>
        public async Task<IBindingList> GetChargeStatuses()
        {
            try
            {
                return await _repositoryStatuses.GetData();
            }
            catch (Exception e)
            {//No caso de erro é efetuado log. 
                // The exception is logged and rethrown, so callers still see the failure;
                // GetChargeStatus inherits this behaviour.
                log.Error(e);
                throw;
            }
        }

        /// <summary>
        /// Salva os Status das cobranças
        /// </summary>
        /// <returns></returns>
        public async Task<Result> SaveChargeStatuses()
        {
            try
            {
                return new Result(await _repositoryStatuses.Save());
            }
            catch (Exception e)
            {
                // Unlike GetChargeStatuses, a failed save does not throw; the exception is carried
                // back inside the Result.
                return new Result(e);
            }
        }

        public void DiscardChargeStatuses() => _repositoryStatuses.Discard();

        /// <summary>
        /// Obtém o status da cobrança pelo Id passado por parametro.
        /// </summary>
        public async Task<CobrancaEstadoKey> GetChargeStatus(int id)
        {
            // The bound list must actually be an IList<ChargeStatus>; the result maps Description
            // to Nome and DocumentText to Descricao, and is null when no status has the given id.
            return (await GetChargeStatuses() as IList<ChargeStatus>)
                .Where(sel => sel.Id == id)
                .Select(sel =>
                {
                    var e = new CobrancaEstadoKey();
                    e.ID = sel.Id;
                    e.Nome = sel.Description;
                    e.Descricao = sel.DocumentText;
                    return e;
                })
                .FirstOrDefault()
                ;

        }

        /// <summary>
        /// Obtém cobranças, conforme parametros passados e agrupa o resultado
        /// por Titular.
        /// </summary>
        /// <param name="filter">Filtro das cobranças</param>
        /// <returns>Cobranças agrupadas por condominio</returns>
        public List<ChargeSettlementView> GetCharges(FilterCharge filter)
        {
            // Only settlements in the EmitirVenda status are counted, narrowed to the filter's
            // condominium and holder.
            var settlements = _repositorySettlements.List(
                new FilterSettlement
                {
                    CommonholdId = filter.CommonholdId,
                    HolderId = filter.HolderId,
                    Status = Settlement.SettlementStatus.EmitirVenda
                }
            ).ToList();

            // Produces one entry per (CommonholdId, HolderId) pair with the number of matching
            // settlements, e.g. three EmitirVenda settlements for holder 5 in condominium 2 give
            // {2, 5} with Count 3.
            var settlementsByHolder = settlements.Select(s => 
                new { s.CommonholdId, s.HolderId }).GroupBy(s => new { s.CommonholdId, s.HolderId })
                .Select(grouped => new
                {
                    grouped.Key,
                    Count = grouped.Count()
                })
                .ToList()
            ;

            var charges = _repositoryCharges.List(filter);

            List<PagadorKey> holders = null;
            using (var dbContext = this.GetVELTADEXEntitiesContext())
            {
                //Cria query para obter todos os holders dos condominios
                var holdersQuery = dbContext.PagadoresCondominios.Select(
                    tpc => new
                    {
                        tpc.CodCondominio,
                        tpc.CodPagador
                    }
                ).Distinct();

                //Cria query para obter todos os titulares dos condominios
                var holdersQueryJoinHolder =
                    from t in holdersQuery
                    join tp in dbContext.TPagador
                        on t.CodPagador equals tp.CodPagador
                    select new
                    {
                        t,
                        tp
                    };

                // Only payers linked to the filter's condominium are kept; the Distinct above
                // stops a payer linked twice from appearing twice.
                holdersQueryJoinHolder = holdersQueryJoinHolder.Where(h => h.t.CodCondominio == filter.CommonholdId);

                var holdersQueryJoinHolderSelect = holdersQueryJoinHolder.Select(
                    sel =>
                        new PagadorKey
                        {
                            ID = sel.t.CodPagador,
                            Nome = sel.tp.Nome
                        }
                );

                if (filter != null)
                {
                    if (filter.HolderId.HasValue)
                    {
                        holdersQueryJoinHolderSelect = holdersQueryJoinHolderSelect
                            .Where(sel => sel.ID == filter.HolderId);
                    }
                }

                // Materialized here because the context is disposed when the using block ends and
                // the joins below run in memory.
                holders = holdersQueryJoinHolderSelect.ToList();
            }

            //For all charges pagadores ird buscar os estados a pagadores/condominios
            var result = (from h in holders
                      from c in charges.Where(sel => h.ID == sel.HolderId)
                                            .DefaultIfEmpty()
                      select new
                      {
                          // Left join of holders to charges by HolderId only: a holder with no
                          // charge still yields one row with a null charge, and a holder with two
                          // charges yields two rows.
                          h,
                          c
                      }
                        )
                      .SelectMany(
                        a => settlementsByHolder.Where(
                                        sel => a.c != null && a.c.CommonholdId == sel.Key.CommonholdId && a.c.HolderId == sel.Key.HolderId
                                    ).DefaultIfEmpty(),
                        (a, s) =>
                            new ChargeSettlementView
                            {
                                Id = a.c?.Id ?? 0,
                                HolderId = a.h.ID,
                                Holder = new Holder
                                {
                                    Id = a.h.ID,
                                    Name = a.h.Nome
                                },
                                ChargeStatusId = a.c?.StatusId ?? 0,
                                ChargeStatus = a.c?.Status,
                                SettlementStatusCount = s?.Count.ToString()
                            }
                        );

            // Second left join: a row's settlement count comes from the group matching its
            // charge's condominium and holder. Rows with no charge or no matching group get a null
            // SettlementStatusCount, and rows with no charge also get Id 0 and ChargeStatusId 0.
            // Example: holder 5 with charges in condominiums 2 and 3, and three EmitirVenda
            // settlements only in 2, gives counts "3" and null.
            return result.ToList();
        }

        /// <summary>
        /// Efetiva a cobrança
        /// </summary>
        /// <param name="charge">Dados da cobrança a efetivar</param>
        /// <returns>Erros na efetivação</returns>
        public async Task<Result> CreateCharge(Charge charge)
        {
            return new Result(await this._repositoryCharges.Create(charge));
        }

        /// <summary>
        /// Atualiza a cobrança
        /// </summary>
        /// <param name="charge">Dados da cobrança a atualizar</param>
        /// <returns>Erros na atualização</returns>
        public async Task<Result> UpdateCharge(Charge charge)
        {
            return new Result(await this._repositoryCharges.Update(charge));
        }

        public Task<List<Charge>> GetChargesAsync(FilterCharge filter)
        {
            // The repository call runs synchronously, and its result is wrapped in an already
            // completed task.
            return Task.FromResult(_repositoryCharges.List(filter).ToList());
        }

        /// <summary>
        /// The charges repository is the DAL's ChargeRepository, which deletes by id.
        /// </summary>
        public async Task<Result> DeleteCharge(int id)
        {
            // The cast throws InvalidCastException if the injected repository is any other
            // implementation.
            return new Result(await ((DAL.Repositories.ChargeRepository)this._repositoryCharges).Delete(id));
        }

        /// <summary>
        /// Obtém os estados associados a pagadores e condominios
        /// </summary>
        /// <param name="condominio">Condomínio selecionado</param>
        /// <returns>Estados associados aos condominios e pagadores</returns>
        public List<CobrancaEstadoView> GetEstados(CondominioKey condominio)
        {
            using (var dbContext = this.GetVELTADEXEntitiesContext())
            {
                //Cria query para obter todoso os holders dos condominios
                var holdersQuery = dbContext.PagadoresCondominios.Select(
                    tpc => new
                    {
                        tpc.CodCondominio,
                        tpc.CodPagador
                    }
                ).Distinct();

                //Cria query para obter todos os titulares dos condominios
                var holdersQueryJoinHolder =
                    from t in holdersQuery
                    join tp in dbContext.TPagador
                        on t.CodPagador equals tp.CodPagador
                    select new
                    {
                        t,
                        tp
                    };

                // Every payer of the selected condominium is listed, whether or not a state is
                // assigned to it.
                holdersQueryJoinHolder = holdersQueryJoinHolder.Where(h => h.t.CodCondominio == condominio.ID);


                /*********************************************************************************
                 * Os Estados são apresentados no grid associando os Titulares com Condominios   *
                 * que exite nos movimntos de condominos (condominios podem existir sem movimento)
                 * **********************************************************************************/
                return (from h in holdersQueryJoinHolder
                       from cep in dbContext.CobrancaPagadoresEstados.Join(
                            dbContext.CobrancaEstados,
                            cep => cep.IDCobrancaEstado,
                            ce => ce.IDCobrancaEstado,
                            (cep, ce) => new
                            {
                                ID = cep.IDCobrancaPagadoresEstados,
                                Estado = ce.IDCobrancaEstado,
                                Nome = ce.Descricao,
                                CodPagador = cep.CodPagador,
                                CodCondominio = cep.CodCondominio,
                                EstadoDescricao = ce.TextoAtas
                            }
                        ).Where(
                        sel => sel.CodPagador == h.t.CodPagador && sel.CodCondominio == h.t.CodCondominio
                        )
                        .DefaultIfEmpty()
                       select new CobrancaEstadoView
                            {
                                // The whole query runs in the database. A payer with no matching
                                // CobrancaPagadoresEstados row gets ID -1 and a null Estado, which
                                // UpdateEstadosCondominio later treats as a row to insert once a
                                // state is chosen. Condominio is filled from the parameter rather
                                // than from the database row.
                                ID = cep == null ? -1 : cep.ID,
                                Estado = cep == null ? null :
                                        new CobrancaEstadoKey
                                        {
                                            ID = cep.Estado,
                                            Nome = cep.Nome,
                                            Descricao = cep.EstadoDescricao
                                        },
                                CobrancaEstadoDescricao = cep.EstadoDescricao,
                                Pagador = new PagadorKey
                                {
                                    ID = h.t.CodPagador,
                                    Nome = h.tp.Nome,
                                },
                                Condominio = new CondominioKey
                                {
                                    ID = condominio.ID,
                                    Nome = condominio.Nome
                                }
                            }

                    ).ToList();
            }
        }

        /// <summary>
        /// Atualiza os estados associados aos condomínios (cria, altera e remove)
        /// </summary>
        /// <param name="estados">Estados e conjuntos</param>
        public void UpdateEstadosCondominio(List<CobrancaEstadoView> estados)
        {
            // All removals, updates and inserts are tracked in one context and written by the
            // single SaveChanges at the end.
            using (var dbContext = this.GetVELTADEXEntitiesContext())
            {
                // Rows whose state was cleared are deleted by ID. A row that was never stored has
                // ID -1, so it matches nothing and is ignored.
                var estadosRemover = estados.Where(e => e.Estado == null).Select(e => e.ID).ToList();
                dbContext.CobrancaPagadoresEstados.RemoveRange(
                        dbContext.CobrancaPagadoresEstados.Where(
                            sel => estadosRemover.Contains(sel.IDCobrancaPagadoresEstados)
                        )
                    );

                // Existing rows (ID > 0) that still have a state get their state id overwritten
                // from the matching view row.
                var estadosUpdate = estados.Where(e => e.Estado != null && e.ID > 0).Select(e => e.ID).ToList();
                dbContext.CobrancaPagadoresEstados.Where(
                            sel => estadosUpdate.Contains(sel.IDCobrancaPagadoresEstados)
                        ).ToList().ForEach(
                            sel =>
                            {
                                // SingleOrDefault throws InvalidOperationException if two view
                                // rows share the same ID.
                                sel.IDCobrancaEstado = (from est
                                                        in estados
                                                        where est.ID == sel.IDCobrancaPagadoresEstados
                                                        select est.Estado.ID).SingleOrDefault();
                            }
                        );

                // Rows with ID 0 or -1 that have a state are inserted. Their Condominio and Pagador
                // must not be null, or building the new entity throws.
                dbContext.CobrancaPagadoresEstados.AddRange(
                                estados.Where(e => e.ID <= 0 && e.Estado != null).Select(
                                    e => new CobrancaPagadorEstado
                                    {
                                        CodCondominio = e.Condominio.ID,
                                        CodPagador = e.Pagador.ID,
                                        IDCobrancaEstado = e.Estado.ID,
                                        IDCobrancaPagadoresEstados = 0
                                    }
                                )
                            );
                // Nothing reaches the database before this point; if it throws, none of the three
                // kinds of change is saved.
                dbContext.SaveChanges();
            }
        }
    }
}
