/*
 * Reads and saves assembleia records of a condominium, opening a new Entity Framework context for
 * each call. Find and Get project rows of AssembleiaDALs into AssembleiaKey objects, with Get
 * going through the shared GetQueryBaseKey query. Update writes to the separate TAssembleiasExt
 * table. It first refuses a minute number that another assembleia of the same condominium already
 * uses. It then inserts or changes the extension row inside a transaction. Update logs failures
 * and returns false, while the read methods log and rethrow.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using Serilog;
using VELTADEX.UTL;
using System.Collections.Generic;
using VELTADEX.DTO;

namespace VELTADEX.DAL.Repositories
{
    public class AssembleiaRepository
    {
        static readonly ILogger log = Serilog.Log.ForContext(typeof(AssembleiaRepository));

        /// <summary>
        /// The inner join with CondominioDALs drops any assembleia whose CodCondominio has no
        /// matching condominium row, which Find does not do. A null AprovacaoContas is read as
        /// false.
        /// </summary>
        private IQueryable<AssembleiaKey> GetQueryBaseKey(VELTADEXEntitiesContext dbContext)
        {
            return (from t in dbContext.AssembleiaDALs
                    join c in dbContext.CondominioDALs on t.CodCondominio equals c.CodCondominio
                    select new AssembleiaKey()
                    {
                        ID = t.CodAssembleia,
                        Data = t.Data.Value,
                        Ata = t.Ata,
                        DataEnvioComprovativoAusentes = t.EnvioCTTAusentes,
                        DataInicioExercicio = t.DataInicioExercicio,
                        DataFimExercicio = t.DataFimExercicio,
                        AprovacaoContas = t.AprovacaoContas ?? false
                    });

        }

        /// <summary>
        /// Returns true when the row was written, or when there was nothing to write. Returns false
        /// for a duplicate minute number, a validation error or any other exception, each of which
        /// is logged.
        /// </summary>
        public bool Update(AssembleiaKey assembleia, CondominioKey condominio)
        {
            try
            {
                using (var _ctxt = new VELTADEXEntitiesContext())
                {
                    //Não permite aos utilizadores criar atas com o mesmo numero
                    if(assembleia.Ata.HasValue && _ctxt.TAssembleiasExt
                        .Where(ta => ta.Ata == assembleia.Ata.Value
                                     && ta.CodCondominio == condominio.ID
                                     && ta.CodAssembleia != assembleia.ID).Any())
                    {
                        // The check rejects when another meeting of the condominium already
                        // uses this minute number. This meeting's own row is ignored.
                        return false;
                    }
                    // SingleOrDefault throws if two extension rows share this CodAssembleia. The
                    // general catch below turns that into false.
                    TAssembleiaExt assembleiaEntity = _ctxt.TAssembleiasExt
                        .Where(ta => ta.CodAssembleia == assembleia.ID).SingleOrDefault();
                    // Both the raw document update and SaveChanges run inside this transaction. If
                    // anything throws before Commit, disposing the transaction undoes both, so the
                    // documents and the extension row stay consistent.
                    using (var transaction = _ctxt.Database.BeginTransaction())
                    {
                        
                        // With no extension row yet, one is created only when a minute number is
                        // supplied. Otherwise nothing is written and true is still returned.
                        if (assembleiaEntity == null)
                        {
                            if (assembleia.Ata!= null)
                            {
                                _ctxt.TAssembleiasExt.Add(new TAssembleiaExt { CodAssembleia = assembleia.ID,
                                    CodCondominio = condominio.ID, 
                                    Ata = assembleia.Ata.Value,
                                    DataInicio = assembleia.DataInicioExercicio,
                                    DataFim = assembleia.DataFimExercicio,
                                    EnvioCTTAusentes = assembleia.DataEnvioComprovativoAusentes,
                                    AprovacaoContas = assembleia.AprovacaoContas
                                });
                                log.Debug(string.Format("Criada ata {0} para condominio {1} na assembleia {2}", assembleia.Ata.Value, condominio.ID, assembleia.ID));
                            };
                        }
                        else
                        {
                            if(assembleia.Ata != null)
                            {
                                // When the number changes, for example from 3 to 5, the
                                // condominium's external documents with Propriedade 'A' and
                                // IDExterno "3" are relinked to "5". This runs before the
                                // assignment below because it needs the old value.
                                if (assembleiaEntity.Ata != assembleia.Ata)
                                {
                                    //existe documentação com este codigo associado
                                   _ctxt.Database.ExecuteSqlCommand("UPDATE doc.DocumentosExternos SET IDExterno = @p3 WHERE CodCondominio = @p1 AND Propriedade='A' AND IDExterno = @p2", new SqlParameter("p1", condominio.ID), new SqlParameter("p2",assembleiaEntity.Ata.ToString()), new SqlParameter("p3", assembleia.Ata.ToString()));
                                }
                                assembleiaEntity.Ata = assembleia.Ata.Value;
                            };
                            // The dates are overwritten only when a value is supplied, so a null
                            // in the key keeps the stored date and cannot clear it.
                            // AprovacaoContas, by contrast, is always overwritten.
                            if (assembleia.DataInicioExercicio.HasValue)
                            {
                                assembleiaEntity.DataInicio = assembleia.DataInicioExercicio;
                            }
                            if (assembleia.DataFimExercicio.HasValue)
                            {
                                assembleiaEntity.DataFim = assembleia.DataFimExercicio;
                            }
                            if (assembleia.DataEnvioComprovativoAusentes.HasValue)
                            {
                                assembleiaEntity.EnvioCTTAusentes = assembleia.DataEnvioComprovativoAusentes;
                            }
                            assembleiaEntity.AprovacaoContas = assembleia.AprovacaoContas;
                        }
        
                        _ctxt.SaveChanges();
                        transaction.Commit();
                    }

                    return true;
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException dbEx)
            {
                // Joins every validation message of every failing entity with ";" into a single
                // log line after the exception text.
                log.Error(dbEx.Message + " -----> " + dbEx.EntityValidationErrors.Select(sel => sel.ValidationErrors.Select(x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate((prev, curr) => prev + ";" + curr), dbEx);
                return false;
            }
            catch (Exception e)
            {
                log.Error(e);
                return false;
            }
        }

        /// <summary>
        /// A null condominium gives an empty list and no query. Unlike Get, this query does no
        /// condominium join.
        /// </summary>
        public List<AssembleiaKey> Find(CondominioKey cond)
        {
            if (cond == null)
            {
                return new List<AssembleiaKey>();
            }
            try
            {
                using (var _ctxt = new VELTADEXEntitiesContext())
                {
                    var query = _ctxt.AssembleiaDALs.Where(t => t.CodCondominio == cond.ID)
                        .Select(t => new AssembleiaKey
                        {
                            ID = t.CodAssembleia,
                            Data = t.Data.Value,
                            Ata = t.Ata,
                            DataEnvioComprovativoAusentes = t.EnvioCTTAusentes,
                            DataInicioExercicio = t.DataInicioExercicio,
                            DataFimExercicio = t.DataFimExercicio,
                            AprovacaoContas = t.AprovacaoContas ?? false
                        });

                    return query.ToList();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        public AssembleiaKey Get(int id)
        {
            try
            {
                using (var _ctxt = new VELTADEXEntitiesContext())
                {
                    // Returns null when no row matches the id.
                    var assembleia = GetQueryBaseKey(_ctxt).Where(sel => sel.ID == id).FirstOrDefault();

                    return assembleia;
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
