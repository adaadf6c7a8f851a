/*
 * Settlement service over two repositories built on one context: one for settlements and an
 * observable one for settlement types. It lists, reads, creates, updates and deletes settlements.
 * It also flattens settlements into one row per payment detail to build a date-bounded summary.
 * SaveSettlementTypes and DiscardSettlementTypes take no data, so they act on the state held by
 * the types repository, which GetSettlementTypes loads.
 */
using VELTADEX.Controllers.Settlements;
using VELTADEX.DAL;
using VELTADEX.DAL.Repositories;
using VELTADEX.Entities.Interfaces;
using VELTADEX.Entities.Settlements;
using VELTADEX.UTL.Helper;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using VELTADEX.UTL;
using System.Data.Entity;

namespace VELTADEX.Services.Settlements
{
    public class SettlementService : BaseService
    {
        private readonly SettlementRepository _repository;
        private readonly IObservableRepository _repositoryTypes;

        private static readonly ILogger log = Log.ForContext<SettlementService>();

        public SettlementService(IGCICoreContext dbContext) : base()
        {
            _repository = new SettlementRepository(dbContext);
            // Both repositories are built on the same context instance.
            _repositoryTypes = new ObservableRepository<SettlementType>(dbContext);
        }

        public List<Settlement> GetSettlements(FilterSettlement filter)
        {
            try
            {
                return _repository.List(filter).ToList();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        public Task<List<Settlement>> GetSettlementsAsync(FilterSettlement filter)
        {
            // The query runs synchronously on the calling thread, and the finished list is wrapped
            // in a completed task. An exception is therefore thrown by this call itself, not
            // stored in the returned task.
            return Task.FromResult(GetSettlements(filter));
        }

        public List<SettlementView> GetSettlementsSummary(FilterSettlement filter, DateTime? start, DateTime? end)
        {
            // start is cut back to midnight, so 5 March 14:30 becomes 5 March 00:00 and the whole
            // first day counts.
            if (start.HasValue) { start = start.Value.Date; }
            // end is passed through ToDayEnd before the inclusive <= comparison below.
            if (end.HasValue) { end = end.Value.ToDayEnd(); }

            // With no filter, only Active settlements are listed; a filter from the caller is used
            // as given.
            if (filter == null)
                filter = new FilterSettlement() { Status = Settlement.SettlementStatus.Active };

            try
            {
                var results = new List<SettlementView>();
                var settlements = _repository.List(filter).ToList();
                foreach (var item in settlements)
                {
                    // The date bounds apply to each detail's PaymentDate, not to the settlement,
                    // so a settlement whose details all fall outside the range adds no rows.
                    var selected = item.Details.ToList();
                    if (start != null)
                    {
                        // Both bounds are inclusive, and either one can be left open by passing
                        // null.
                        selected = selected.Where(sel => sel.PaymentDate >= start.Value).ToList();
                    }

                    if (end != null)
                    {
                        selected = selected.Where(sel => sel.PaymentDate <= end.Value).ToList();
                    }

                    // Each remaining detail gives one row: the detail's amount, order, payment
                    // date and id, plus copies of the parent settlement's fields. For example,
                    // three details in range give three rows that share the same Sum and Document.
                    results.AddRange(selected.Select(sel => new SettlementView
                    {
                        Ammount = sel.Ammount,
                        Commonhold = item.Commonhold,
                        CommonholdId = item.CommonholdId,
                        Document = item.Document,
                        Holder = item.Holder,
                        HolderId = item.HolderId,
                        Notes = item.Notes,
                        Order = sel.Order,
                        PayDay = item.PayDay,
                        PaymentDate = sel.PaymentDate,
                        SettlementDetailId = sel.Id,
                        SettlementId = item.Id,
                        SettlementType = item.SettlementType,
                        SettlementTypeId = item.SettlementTypeId,
                        Status = item.Status,
                        Sum = item.Sum
                    }));
                }
                // Rows follow the settlement order, then the order of each settlement's Details
                // collection.
                return results;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        public async Task<Settlement> GetSettlement(int settlement)
        {
            try
            {
                return await _repository.Get(settlement);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        public async Task<Result> Insert(Settlement settlement)
        {
            // Null is rejected before the repository is called. In Update and Delete, a null
            // argument throws inside the try and comes back as a failed Result.
            if (settlement == null) return new Result(false, "Invalid Arguments");
            try
            {
                return new Result(await _repository.Create(settlement));
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return new Result(false, ex.Message);
            }
        }

        public async Task<Result> Update(Settlement settlement)
        {
            try
            {
                foreach (var item in settlement.Details)
                {
                    // Every detail is pointed at this settlement's Id before the update, so each
                    // detail in the collection is saved under this settlement.
                    item.SettlementId = settlement.Id;
                }
                return new Result(await _repository.Update(settlement));
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return new Result(false, ex.Message);
            }
        }

        public async Task<Result> Delete(Settlement settlement)
        {
            try
            {
                // Deletes by Id only; the other fields of the passed settlement are ignored.
                return new Result(await _repository.Delete(settlement.Id));
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return new Result(false, ex.Message);
            }
        }

        public async Task<IBindingList> GetSettlementTypes()
        {
            try
            {
                return await _repositoryTypes.GetData();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        public async Task<Result> SaveSettlementTypes()
        {
            try
            {
                return new Result(await _repositoryTypes.Save());
            }
            catch (Exception ex)
            {
                // The exception goes into the Result directly; nothing is logged here.
                return new Result(ex);
            }
        }

        /// <summary>
        /// Not wrapped in try/catch, so any exception from Discard reaches the caller.
        /// </summary>
        public void DiscardSettlementTypes() => _repositoryTypes.Discard();
    }
}
