/*
 * Reads and writes equipment contract types through the injected context. GetQueryBaseKey projects
 * each contract type row into an EquipamentoContratoTipoKey, and List and Get build on that query
 * so filtering runs in the database. Upsert inserts or updates a row and commits at once. Read
 * failures are logged and rethrown, while write failures are logged and reported as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELTADEX.DTO.Entidades;
using VELTADEX.DTO.Equipamentos;
using VELTADEX.DTO.Keys.Entidades;
using VELTADEX.DTO.Keys.Equipamentos;

using VELTADEX.UTL;
using Serilog;

namespace VELTADEX.DAL.Repositories
{
    public class EquipamentoContratoTipoRepository:BaseRepository
    {

        private readonly IGCIEntitiesContext _context;
        private static readonly ILogger log = Serilog.Log.ForContext(typeof(EquipamentoContratoTipoRepository));

        public EquipamentoContratoTipoRepository(IGCIEntitiesContext dbContext)
        {
            this._context = dbContext;
        }

        /// <summary>
        /// Returns an unexecuted query, so callers can add filters before ToList or FirstOrDefault
        /// and fetch only the matching rows.
        /// </summary>
        private IQueryable<EquipamentoContratoTipoKey> GetQueryBaseKey(IGCIEntitiesContext dbContext) {

            var qry = from t in dbContext.EquipamentosContratosTipos
                      select new EquipamentoContratoTipoKey()
                      {
                          ID = t.Id,
                          Nome = t.Descricao,
                         DefaultDuracao = t.DefaultDuracao,
                         DefaultDiasAntecedencia = t.DefaultAntecedenciaAlerta
                      };

            return qry;
        }
        public bool Upsert(EquipamentoContratoTipoKey tipo)
        {
            try
            {
                // SingleOrDefault gives null when no row has the id and throws if more than one
                // does; that exception lands in the general catch and yields false.
                var t = _context.EquipamentosContratosTipos.Where(t2=>t2.Id==tipo.ID).SingleOrDefault();

                if (t == null )
                {
                    // Only Id and Descricao are taken from the key, both here on insert and below
                    // on update.
                    _context.EquipamentosContratosTipos.Add(new EquipamentoContratoTipoDAL()
                    {
                        Id=tipo.ID,
                        Descricao = tipo.Nome
                    
                    });
                    log.Debug(string.Format("Criado tipo de contrato de equipamento {0}", tipo.Nome));
                }

                else {

                    t.Descricao = tipo.Nome;
                }

               
                // SaveChanges commits everything tracked by the shared context, not just this row.
                _context.SaveChanges();
                return true;
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
               // Joins validation messages with semicolons, first within each entity and then
               // across entities: errors A and B on one entity and C on another are logged as
               // A;B;C.
               log.Error(
                    ex.Message + " -----> " +
                    ex.EntityValidationErrors.Select(sel => sel.ValidationErrors.Select(x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr))
                        .Aggregate((prev, curr) => prev + ";" + curr), ex);
                return false;
            }
            catch (Exception e)
            {
               log.Error(e);
                return false;
            }

        }
        public List<EquipamentoContratoTipoKey> List()
        {

            try
            {
                return GetQueryBaseKey(_context).ToList();
            }
            catch (Exception e)
            {
               log.Error(e);
                throw;
            }

        }
        public EquipamentoContratoTipoKey Get(int id)
        {
            try
            {
                // Returns null when no contract type has the id.
                return GetQueryBaseKey(_context)
                    .Where(sel => sel.ID == id)
                    .FirstOrDefault();
            }
            catch (Exception e)
            {
               log.Error(e);
                throw;
            }

        }



    }
}
