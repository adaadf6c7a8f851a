/*
 * Stores and reads equipment alerts for condominiums through an injected entities context. Upsert
 * and Delete look up the stored row by Id, change it through the context and save, turning any
 * exception into a logged false result. List and Get build on GetQueryBaseKey, narrow it by
 * condominium or Id, and log then rethrow on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Serilog;

using VELTADEX.DTO;
using VELTADEX.DTO.Alertas;
using VELTADEX.UTL;

namespace VELTADEX.DAL.Repositories
{
    public partial class EquipamentoAlertaRepository
    {
        /// <summary>
        /// One static logger serves every instance of the repository.
        /// </summary>
        private static readonly ILogger log = Serilog.Log.ForContext(typeof(EquipamentoAlertaRepository));

        /// <summary>
        /// Every method works on this one context, so a SaveChanges here also writes any other
        /// pending changes tracked on it.
        /// </summary>
        private readonly IGCIEntitiesContext _context;

        #region Constructor
        public EquipamentoAlertaRepository(IGCIEntitiesContext dbContext)
        {
            _context = dbContext;

        }
        #endregion

        /// <summary>
        /// Inserts when no alert has this Id, otherwise overwrites the editable fields; returns
        /// false on any failure instead of throwing.
        /// </summary>
        public bool Upsert(AlertaEquipamento alerta)
        {
            try
            {
                // SingleOrDefault throws if two rows share the Id, which is logged and reported as
                // false.
                var existing = _context.AlertasEquipamentos.Where(t => t.Id == alerta.Id).SingleOrDefault();

                if (existing == null)
                {
                    // Equipment type and condominium are set only on creation; later upserts never
                    // move an alert to another condominium or type.
                    _context.AlertasEquipamentos.Add(new AlertaEquipamentoDAL()
                    {
                        Descricao = alerta.Descricao,
                        TipoAlerta = alerta.TipoAsInt,
                        TipoEquipamento = alerta.TipoContratoEquipamento.ID,
                        IdCondominio = alerta.Condominio.ID,
                        Antecedencia = alerta.Antecedencia,
                        Contacto = alerta.Contacto,
                        Documento = alerta.Documento
                    });
                    // Logged on the insert path before saving, so the message appears even when
                    // the save that follows fails.
                    log.Debug(string.Format("Criado tipo de equipamento {0}", alerta.Descricao));
                }
                else
                {
                    // The row came from the context, so it is tracked, and assigning its
                    // properties is enough for SaveChanges to write them.
                    existing.Descricao = alerta.Descricao;
                    existing.TipoAlerta = alerta.TipoAsInt;
                    existing.Antecedencia = alerta.Antecedencia;
                    existing.Contacto = alerta.Contacto;
                    existing.Documento = alerta.Documento;
                }

                // A single save covers both paths: it writes the new row or the changed fields.
                _context.SaveChanges();

                return true;
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                // Joins all validation messages into one ';'-separated line. For example, one
                // entity with error "a" and another with "b" and "c" gives "a;b;c".
                log.Error(ex.Message + " -----> " + ex.EntityValidationErrors.Select(sel => sel.ValidationErrors.Select(x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate((prev, curr) => prev + ";" + curr), ex);
                return false;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Deleting an Id that is not stored still saves and returns true.
        /// </summary>
        public bool Delete(AlertaEquipamento tipo)
        {
            try
            {
                var existing = _context.AlertasEquipamentos.Where(t => t.Id == tipo.Id).SingleOrDefault();

                // With no matching row, nothing changes in the context before the save.
                if (existing != null)
                {
                    _context.AlertasEquipamentos.Remove(existing);
                }

                _context.SaveChanges();

                return true;
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
                log.Error(ex.Message + " -----> " + ex.EntityValidationErrors.Select(sel => sel.ValidationErrors.Select(x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate((prev, curr) => prev + ";" + curr), ex);
                return false;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// A null condominium returns the alerts of every condominium.
        /// </summary>
        public List<AlertaEquipamento> List(CondominioKey cond)
        {
            try
            {
                var query = GetQueryBaseKey(_context);
                if (cond != null)
                {
                    // The condominium filter is added before ToList, so only matching alerts are
                    // materialised.
                    query = query.Where(sel => sel.Condominio.ID == cond.ID);
                }
                return query.ToList();
            }
            catch (Exception ex)
            {
                // Read errors are logged and rethrown, whereas Upsert and Delete report failures
                // as false.
                log.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// FirstOrDefault returns the first match when several alerts share an Id, where Upsert and
        /// Delete would throw instead.
        /// </summary>
        public AlertaEquipamento Get(int id)
        {
            try
            {
                // Returns null when no alert has this Id.
                return GetQueryBaseKey(_context).Where(sel => sel.Id == id).FirstOrDefault();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

    }
}
