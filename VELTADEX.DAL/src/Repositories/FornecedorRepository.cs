/*
 * Reads and writes suppliers (Fornecedores) through an Entity Framework context. Reads return only
 * active rows (Estado "A"), either as lightweight keys or as full records, and can be narrowed to
 * one condominium through the supplier-condominium link table. Writes create or update suppliers,
 * soft-delete them by setting Estado to "D", and add or remove their links to a condominium. Each
 * public method opens and disposes its own context, so calls share no state except the static
 * logger. Read methods log and rethrow, while write methods log and return false or null,
 * flattening entity validation errors into one semicolon-separated message.
 */
using VELTADEX.DTO;
using VELTADEX.DTO.Entidades;
using VELTADEX.DTO.Keys.Entidades;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;
using Serilog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace VELTADEX.DAL.Repositories
{
    public class FornecedorRepository
    {
        /// <summary>
        /// Static, so every instance writes through one logger tagged with this class as its source
        /// context.
        /// </summary>
        private static readonly ILogger log = Serilog.Log.ForContext<FornecedorRepository>();

        /// <summary>
        /// Base query for keys: active suppliers only, projected to ID and Nome. It stays an
        /// IQueryable so the filters and joins that callers add run in the same database query.
        /// </summary>
        private IQueryable<FornecedorKey> GetQueryBaseKey(VELTADEXEntitiesContext dbContext)
        {
            var query = dbContext.Fornecedores.Where(te => te.Estado == "A").Select(te => new FornecedorKey()
            {
                ID = te.Id,
                Nome = te.Nome
            });

            return query;
        }

        public List<FornecedorKey> ListKeys(SearchFilter filter)
        {
            try
            {
                using (var dbContext = new VELTADEXEntitiesContext())
                {
                    var query = GetQueryBaseKey(dbContext);
                    // The second join matches the anonymous key {IdCondominio, IdCondominio}
                    // against {CodCondominio, CommonholdId}, so a supplier is kept only when its
                    // link row points at CommonholdId and that condominium exists in TCondominio.
                    // For example, CommonholdId 7 keeps suppliers linked to condominium 7, and a
                    // supplier appears once per matching link row.
                    if (filter != null && filter.CommonholdId != null)
                    {
                        query = query.Join(dbContext.FornecedoresCondominios, f => f.ID, fc => fc.IdFornecedor, (f, fc) => new
                        {
                            f,
                            fc
                        })
                                .Join(dbContext.TCondominio, fj => new { Tabela = fj.fc.IdCondominio, Filtro = fj.fc.IdCondominio }, c => new { Tabela = c.CodCondominio, Filtro = filter.CommonholdId },
                                (fj, c) => fj.f);
                    }

                    // ToList runs the query before the using block disposes the context, so the
                    // caller gets materialized objects.
                    return query.ToList();
                }

            }
            catch (Exception ex)
            {
                log.Error(ex);
                // A bare throw rethrows the exception with its original stack trace after logging.
                throw;
            }

        }

        public FornecedorKey GetKey(int id)
        {
            try
            {
                using (var dbContext = new VELTADEXEntitiesContext())
                {
                    // Returns null when no active supplier has this id, including when the
                    // supplier was soft-deleted.
                    return GetQueryBaseKey(dbContext).Where(sel => sel.ID == id).FirstOrDefault();
                }

            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }

        }

        /// <summary>
        /// Returns false when either argument is null. An empty list returns true without saving
        /// anything. Otherwise one link row is inserted per supplier, with no check for links that
        /// already exist.
        /// </summary>
        public bool AddToCondominio(IList<FornecedorKey> forns, CondominioKey cond)
        {
            try
            {
                if (forns == null || cond == null) return false;
                using (var dbContext = new VELTADEXEntitiesContext())
                {
                    if (forns != null && forns.Count > 0)
                    {
                        dbContext.FornecedoresCondominios.AddRange(forns.Select(sel => new FornecedorCondominioDAL()
                        {
                            IdCondominio = cond.ID,
                            IdFornecedor = sel.ID,
                        }));
                        log.Debug(string.Format("Associados fornecedores a condomínio {0}", cond.Nome));
                        dbContext.SaveChanges();
                    }


                    return true;
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                // Joins each entity's validation messages with ";", then joins the per-entity
                // strings with ";" again, so all failures land in one log line.
                log.Error(ex.Message + " -----> " + ex.EntityValidationErrors.Select(
                   sel => sel.ValidationErrors.Select(
                       x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate(
                           (prev, curr) => prev + ";" + curr), ex);
                return false;
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }

        }

        /// <summary>
        /// Returns false when cond is null. Otherwise it deletes the link rows that pair the listed
        /// suppliers with cond.ID and returns true after saving.
        /// </summary>
        public bool RemoveFromCondominio(List<FornecedorKey> forns, CondominioKey cond)
        {
            try
            {
                if (cond == null) return false;
                // The ids are copied into a plain list so the delete predicate can test membership
                // with Contains.
                List<int> fornIDs = forns.Select(x => x.ID).ToList();
                using (var dbContext = new VELTADEXEntitiesContext())
                {
                    if (forns == null)
                    {
                        dbContext.FornecedoresCondominios.DeleteWhere(null);
                    }
                    else
                        dbContext.FornecedoresCondominios.DeleteWhere(sel => fornIDs.Contains(sel.IdFornecedor) && sel.IdCondominio == cond.ID);
                    log.Debug(string.Format("Removidos fornecedores de condomínio {0}", cond.Nome));

                    dbContext.SaveChanges();
                    return true;
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                log.Error(ex.Message + " -----> " + ex.EntityValidationErrors.Select(
                   sel => sel.ValidationErrors.Select(
                       x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate(
                           (prev, curr) => prev + ";" + curr), ex);
                return false;
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }

        }


        /// <summary>
        /// Base query for full records, limited to active suppliers. The stored Contactos and
        /// FormasPagamento strings go into the *AsString properties.
        /// </summary>
        private IQueryable<Fornecedor> GetQueryBase(VELTADEXEntitiesContext dbContext)
        {
            var query = dbContext.Fornecedores.Where(f => f.Estado == "A").Select(f => new Fornecedor()
            {
                Id = f.Id,
                Nome = f.Nome,
                Morada = f.Morada,
                NContribuinte = f.NContribuinte,
                ContactosAsString = f.Contactos,
                FormasPagamentoAsString = f.FormasPagamento
            });

            return query;
        }

        /// <summary>
        /// Matches on forn.Id: when a row exists it is updated in place, otherwise a new entity is
        /// created. SingleOrDefault throws if several rows share the id, and that exception ends in
        /// the generic catch, which returns null.
        /// </summary>
        public FornecedorKey Upsert(Fornecedor forn)
        {
            try
            {
                using (var dbContext = new VELTADEXEntitiesContext())
                {
                    var newR = dbContext.Fornecedores.Where(t => t.Id == forn.Id).SingleOrDefault();
                    var edit = newR != null;
                    if (newR == null)
                    {
                        newR = new FornecedorDAL();
                    }
                    newR.Nome = forn.Nome;
                    newR.Morada = forn.Morada;
                    newR.NContribuinte = forn.NContribuinte;
                    newR.Contactos = forn.ContactosAsString;
                    newR.FormasPagamento = forn.FormasPagamentoAsString;
                    // Estado is always reset to "A", so upserting a soft-deleted supplier makes it
                    // active again.
                    newR.Estado = "A";

                    // Only a new entity needs Add. An existing one came from the context's own
                    // query, so it is already tracked and its edits are saved by SaveChanges.
                    if (!edit)
                    {
                        dbContext.Fornecedores.Add(newR);
                        log.Debug(string.Format("Criado fornecedor {0}", forn.Nome));
                    }

                    dbContext.SaveChanges();

                    // The key is built from newR after SaveChanges, so it reflects the saved row
                    // and not the input object.
                    FornecedorKey key = new FornecedorKey();
                    key.ID = newR.Id;
                    key.Nome = newR.Nome;
                    return key;
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                log.Error(ex.Message + " -----> " + ex.EntityValidationErrors.Select(
                   sel => sel.ValidationErrors.Select(
                       x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate(
                           (prev, curr) => prev + ";" + curr), ex);
                return null;
            }
            catch (Exception e)
            {
                log.Error(e);
                return null;
            }
        }
        /// <summary>
        /// Soft delete: the row stays in the table but the base queries stop returning it, and link
        /// rows are left untouched. An unknown id still returns true, and a null forn ends in the
        /// generic catch and returns false.
        /// </summary>
        public bool Delete(FornecedorKey forn)
        {
            try
            {
                using (var dbContext = new VELTADEXEntitiesContext())
                {

                    var fornecedor = dbContext.Fornecedores.Where(t => t.Id == forn.ID).SingleOrDefault();
                    if (fornecedor != null)
                    {
                        fornecedor.Estado = "D";

                        log.Debug(string.Format("Removido fornecedor {0}", forn.Nome));

                    }

                    dbContext.SaveChanges();
                    return true;
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                log.Error(ex.Message + " -----> " + ex.EntityValidationErrors.Select(
                   sel => sel.ValidationErrors.Select(
                       x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate(
                           (prev, curr) => prev + ";" + curr), ex);

                return false;
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }

        }



        /// <summary>
        /// Same condominium filter as ListKeys, applied to full records instead of keys.
        /// </summary>
        public ICollection<Fornecedor> List(SearchFilter filter)
        {
            try
            {
                using (var dbContext = new VELTADEXEntitiesContext())
                {
                    var query = GetQueryBase(dbContext);
                    if (filter != null && filter.CommonholdId != null)
                    {
                        query = query.Join(dbContext.FornecedoresCondominios, f => f.Id, fc => fc.IdFornecedor, (f, fc) => new
                        {
                            f,
                            fc
                        })
                                .Join(dbContext.TCondominio, fj => new { Tabela = fj.fc.IdCondominio, Filtro = fj.fc.IdCondominio }, c => new { Tabela = c.CodCondominio, Filtro = filter.CommonholdId },
                                (fj, c) => fj.f);
                    }

                    return query.ToList();
                }

            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }

        }

        public Fornecedor Get(int id)
        {
            try
            {
                using (var dbContext = new VELTADEXEntitiesContext())
                {
                    // Returns null when the id is missing or the supplier is not active.
                    return GetQueryBase(dbContext).Where(sel => sel.Id == id).FirstOrDefault();
                }

            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }

        }


    }
}
