/*
 * Gives repositories two kinds of helper: one makes a lookup table match a list held in memory,
 * and one syncs a child collection of a tracked entity with an incoming copy. The two UpdateKeys
 * overloads run raw SQL against the table mapped to a type. They delete rows whose ids are not in
 * the list, update rows with positive ids and insert rows with ids of zero or less.
 * UpdateChildCollection instead changes entity states in the change tracker and leaves saving to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

using VELTADEX.Entities.Interfaces;
using VELTADEX.UTL;


namespace VELTADEX.DAL.Repositories
{
    public abstract class BaseRepository
    {
        /// <summary>
        /// Uses the caller's context and leaves it open. Example: items with Id 3, 5 and 0 run
        /// DELETE ... WHERE idName NOT IN (3,5), then two UPDATEs setting valueName to the
        /// descriptions of 3 and 5, then one INSERT for the 0 item. A null list changes nothing,
        /// but a list with no positive ids deletes every row first.
        /// </summary>
        protected void UpdateKeys<T>(DbContext context, ICollection<T> values, string idName, string valueName) where T : class, IEnumTable
        {
            if (values is null)
                return;

            var ids = values
                .Where(sel => sel.Id > 0)
                .Select(sel => sel.Id)
                .ToList();

            if (ids.Count > 0)
                context.Database.ExecuteSqlCommand(
                    $"DELETE FROM {context.GetTableName<T>()} WHERE {idName} NOT IN ({string.Join(",", ids)})"
                );
            else
                context.Database.ExecuteSqlCommand(
                    $"DELETE FROM {context.GetTableName<T>()}"
                );

            if (values.Count > 0)
            {
                // Atualiza dados na BD existentes
                foreach (var value in values.Where(sel => sel.Id > 0))
                {
                    context.Database.ExecuteSqlCommand($"UPDATE {context.GetTableName<T>()} SET {valueName} = @p0 WHERE {idName} = @p1", value.Description ?? string.Empty, value.Id);
                }

                // Insere novas denominações
                foreach (var value in values.Where(sel => sel.Id <= 0))
                {
                    context.Database.ExecuteSqlCommand($"INSERT INTO {context.GetTableName<T>()}({valueName}) VALUES(@p0)", value.Description ?? string.Empty);
                }
            }

            // The raw SQL statements have already run one by one; this only saves changes the
            // context was tracking.
            context.SaveChanges();
        }

        /// <summary>
        /// Same steps as the overload above, but it opens and disposes its own
        /// VELTADEXEntitiesContext. It reads ID and Nome from the keys, while TModel only selects
        /// the table.
        /// </summary>
        public void UpdateKeys<TKey, TModel>(ICollection<TKey> values, string idName, string valueName) where TKey : VELTADEXKey<int>, new() where TModel : class, new()
        {
            if (values is null)
                return;

            using (var context = new VELTADEXEntitiesContext())
            {
                var ids = values
                    .Where(sel => sel.ID > 0)
                    .Select(sel => sel.ID)
                    .ToList();

                //Delete implementado dinamicamente para nao guardar o NomeTabela
                if (ids.Count > 0)
                    context.Database.ExecuteSqlCommand(
                        $"DELETE FROM {context.GetTableName<TModel>()} WHERE {idName} NOT IN ({string.Join(",", ids)})"
                    );
                else
                    context.Database.ExecuteSqlCommand(
                        $"DELETE FROM {context.GetTableName<TModel>()}"
                    );

                if (values.Count > 0)
                {
                    // Atualiza dados na BD existentes
                    foreach (var value in values.Where(sel => sel.ID > 0))
                    {
                        context.Database.ExecuteSqlCommand($"UPDATE {context.GetTableName<TModel>()} SET {valueName} = @p0 WHERE {idName} = @p1", value.Nome ?? string.Empty, value.ID);
                    }

                    // Insere novas denominações
                    foreach (var value in values.Where(sel => sel.ID <= 0))
                    {
                        context.Database.ExecuteSqlCommand($"INSERT INTO {context.GetTableName<TModel>()}({valueName}) VALUES(@p0)", value.Nome ?? string.Empty);
                    }
                }

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Matches children by id. Old children missing from the incoming ones that pass
        /// selectorById are marked Deleted, matches get the incoming values copied onto the tracked
        /// entity, and incoming children that fail selectorById are added. An incoming child that
        /// passes selectorById but has no old match falls into none of the three. Duplicate ids
        /// throw from ToDictionary.
        /// </summary>
        protected void UpdateChildCollection<Tparent, Tid, Tchild>(IGCICoreContext dbContext, Tparent dbItem, Tparent newItem,
            Func<Tparent, IEnumerable<Tchild>> selector, Func<Tchild, Tid> idSelector, Func<Tchild, bool> selectorById)
            where Tchild : class
        {
            var dbItems = selector(dbItem)?.ToList();
            var newItems = selector(newItem)?.ToList();

            // A null from the selector counts as an empty collection, so the method returns early
            // only when both are null.
            if (dbItems == null && newItems == null)
                return;

            var oldItems = dbItems?.ToDictionary(idSelector) ?? new Dictionary<Tid, Tchild>();
            var updated = newItems?.Where(selectorById).ToDictionary(idSelector) ?? new Dictionary<Tid, Tchild>();

            foreach (var item in oldItems.Where(i => !updated.ContainsKey(i.Key)).ToArray())
            {
                dbContext.Entry(item.Value).State = EntityState.Deleted;
            }

            oldItems.Where(i => updated.ContainsKey(i.Key)).ToList().ForEach(i => dbContext.Entry(i.Value).CurrentValues.SetValues(updated[i.Key]));

            var nItems = newItems?.Where(sel => !selectorById(sel));

            if (nItems != null)
                dbContext.Set<Tchild>().AddRange(nItems);

        }
    }
}
