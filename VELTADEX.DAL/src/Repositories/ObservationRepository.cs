using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

using VELTADEX.Entities.Interfaces;
using VELTADEX.UTL;
using Serilog;

namespace VELTADEX.DAL.Repositories
{
    /// <summary>
    /// Exposes a context-tracked set as a bindable list so grid edits are persisted by Save.
    /// </summary>
    public class ObservableRepository<TModel> : IObservableRepository<TModel> where TModel : class, new()
    {
        protected IGCICoreContext _dbContext;
        public ObservableRepository(IGCICoreContext dbContext)
        {
            _dbContext = dbContext;
        }

        //Está repetido pq parece que o EF não suporta chamar uma variante de metodo na Base class
        public virtual async Task<IBindingList> GetData()
        {
            // Loads from the database only while the local cache is empty, so later calls return
            // the already-tracked, possibly edited rows without reloading.
            if (_dbContext.Set<TModel>().Local.Count == 0)
            {
                await _dbContext.Set<TModel>().LoadAsync();
            }

            return _dbContext.Set<TModel>().Local.ToBindingList();
        }

        /// <summary>
        /// Always returns true; save errors propagate as exceptions.
        /// </summary>
        public async Task<bool>Save()
        {
            await _dbContext.SaveChangesAsync();
            return true;
        }

        /// <summary>
        /// Added rows leave the context; changed or deleted ones are read again from the database
        /// (a deleted one is first put back, as Reload leaves it deleted).
        /// </summary>
        public void Discard()
        {
            foreach (var entry in _dbContext.ChangeTracker.Entries<TModel>().Where(e => e.State != EntityState.Unchanged).ToList())
            {
                if (entry.State == EntityState.Added) { entry.State = EntityState.Detached; continue; }
                entry.State = EntityState.Unchanged;
                entry.Reload();
            }
        }

        /// <summary>
        /// A base não conhece a relação entre pai e filhos; só um repositório concreto a pode dar.
        /// </summary>
        public virtual Task<BindingList<TModel>> Find(int parentId) => throw new NotSupportedException();
    }

    public class SettlementAlertsRepository : ObservableRepository<Entities.Settlements.SettlementAlert>
    {
        public SettlementAlertsRepository(IGCICoreContext dbContext):base(dbContext)
        {

        }
        /// <summary>
        /// Same cache rule as the base, but the first load also brings each alert's condominium and
        /// owner for display.
        /// </summary>
        public async override Task<IBindingList> GetData()
        {
            if (_dbContext.SettlementAlerts.Local.Count == 0)
            {
                await _dbContext.SettlementAlerts.Include(sel => sel.Commonhold).Include(sel => sel.Holder).LoadAsync();
            }

            return _dbContext.SettlementAlerts.Local.ToBindingList();
        }

        public async Task<ICollection<Entities.Settlements.SettlementAlert>> List()
        {
            return await _dbContext.SettlementAlerts.AsNoTracking().ToListAsync();
        }

        /// <summary>
        /// Loads into the shared local cache, so the list also holds alerts already loaded for
        /// other condominiums, and the owner-name ordering is not kept in it.
        /// </summary>
        public async Task<IBindingList> Find( string commonholdId)
        {
            await _dbContext.SettlementAlerts.Include(sel=>sel.Holder).Where(sel=>sel.CommonholdId ==commonholdId).OrderBy(sel=>sel.Holder.Name).LoadAsync();
            return _dbContext.SettlementAlerts.Local.ToBindingList();
        }
    }

   
}
