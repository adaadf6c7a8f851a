/*
 * Reads and writes equipment records for condominiums. GetQueryBaseKey joins each equipment row to
 * its supplier and condominium to build lightweight EquipamentoKey values, which ListKeys and
 * GetKey then filter. List and Get return full Equipamento objects through GetQueryBase. Upsert
 * and Delete change rows through the shared context and commit immediately, logging failures and
 * reporting them as false, while the read methods log and rethrow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELTADEX.DTO;
using VELTADEX.DTO.Entidades;
using VELTADEX.DTO.Equipamentos;
using VELTADEX.DTO.Keys.Entidades;
using VELTADEX.DTO.Keys.Equipamentos;

using VELTADEX.UTL;
using Serilog;

namespace VELTADEX.DAL.Repositories
{
    public partial class EquipamentoRepository
    {

        private readonly IGCIEntitiesContext _context;
        private static readonly ILogger log = Serilog.Log.ForContext(typeof(EquipamentoRepository));

        public EquipamentoRepository(IGCIEntitiesContext dbContext)
        {
            this._context = dbContext;
        }

        private IQueryable<EquipamentoKey> GetQueryBaseKey(IGCIEntitiesContext dbContext) {

            // These are inner joins, so equipment whose supplier or condominium id matches no row
            // is left out of every key result.
            var qry = from te in dbContext.Equipamentos
                      join tf in dbContext.Fornecedores on te.IdFornecedor equals tf.Id
                      join tc in dbContext.TCondominio on te.IdCondominio equals tc.CodCondominio
                      select new EquipamentoKey()
                      {
                          ID = te.Id,
                          Nome = te.Descricao,
                          Condominio = new CondominioKey()
                          {
                              ID = tc.CodCondominio,
                              Nome = tc.Nome
                          },
                          Fornecedor = new FornecedorKey()
                          {
                              ID = tf.Id,
                              Nome = tf.Nome
                          }
                      };

            return qry;
        }
        public List<EquipamentoKey> ListKeys(CondominioKey cond)
        {

            try
            {
                return GetQueryBaseKey(_context)
                    .Where(sel => sel.Condominio.ID == cond.ID)
                    .ToList();
            }
            catch (Exception e)
            {
               log.Error(e);
                throw;
            }



        }
        public List<EquipamentoKey> ListKeys(CondominioKey cond, FornecedorKey forn)
        {

            try
            {
                return GetQueryBaseKey(_context)
                    .Where(sel => sel.Condominio.ID == cond.ID && sel.Fornecedor.ID == forn.ID)
                    .ToList();
            }
            catch (Exception e)
            {
               log.Error(e);
                throw;
            }

        }
        public EquipamentoKey GetKey(int id)
        {

            try
            {
                return GetQueryBaseKey(_context).Where(sel => sel.ID == id)
                    .FirstOrDefault();
            }
            catch (Exception e)
            {
               log.Error(e);
                throw;
            }

        }
        public bool Upsert(Equipamento equip)
        {
            try
            {
                var newEq = _context.Equipamentos.Where(t => t.Id == equip.Id).SingleOrDefault();
                // exists is captured before newEq may be replaced by a fresh entity; after that,
                // newEq is never null and can no longer tell an insert from an update.
                var exists = newEq != null;
               
                if (newEq == null)
                {
                    newEq = new EquipamentoDAL();
                }
                
                newEq.Nome = equip.Nome;

                newEq.DataInicioContrato = equip.DataInicioContrato;
                newEq.DataVencimentoContrato = equip.DataVencimentoContrato;

                newEq.Descricao = equip.Descricao;
                // TipoContrato is read without a null check, so a missing contract type throws
                // here and Upsert returns false.
                newEq.TipoContrato = equip.TipoContrato.ID;
                newEq.DuracaoContrato = equip.DuracaoContrato;

                // When no supplier is given, existing equipment keeps its current supplier.
                if (equip.Fornecedor != null)
                {
                    newEq.IdFornecedor = equip.Fornecedor.ID;
                }


                // The condominium is set only on insert, so an update never moves equipment to
                // another condominium. An existing row is already tracked by the context, so
                // SaveChanges stores its changed fields without Add.
                if (!exists)
                {
                    newEq.IdCondominio = equip.Condominio.ID;
                    _context.Equipamentos.Add(newEq);
                    log.Debug(string.Format("Criado equipamento {0} no condominio {1}", equip.Nome, equip.Condominio.ID));
                }


                _context.SaveChanges();
                return true;
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException ex)
            {
               // Joins validation messages with semicolons, per entity and then across entities,
               // before logging them with the exception.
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
        public List<Equipamento> List(CondominioKey cond)
        {


            try
            {
                var qry = GetQueryBase(_context);
                // A null condominium skips the filter, and the method returns all equipment.
                if (cond != null) { qry = qry.Where(sel => sel.Condominio.ID == cond.ID); }

                return qry.ToList();

            }
            catch (Exception e)
            {
               log.Error(e);
                throw;
            }

        }
        public Equipamento Get(int id)
        {

            try
            {
                // Queries a separate context created and disposed here instead of _context.
                // FirstOrDefault runs inside the using block, so the result is loaded before
                // disposal and is not tracked by _context.
                using (VELTADEXEntitiesContext ctx = new VELTADEXEntitiesContext())
                {
                    return GetQueryBase(ctx)
                        .Where(sel => sel.Id == id)
                        .FirstOrDefault();
                }
            }
            catch (Exception e)
            {
               log.Error(e);
                throw;
            }

        }
        public bool Delete(int id)
        {
            try
            {
                // Builds an entity carrying only the id and passes it to MarkAsDeleted, so the row
                // is not read before SaveChanges. Any exception is logged and reported as false.
                EquipamentoDAL deleteEquip = new EquipamentoDAL()
                {
                    Id = id
                };

                _context.MarkAsDeleted(deleteEquip);
                _context.SaveChanges();
                return true;
            }
            catch (Exception e)
            {
               log.Error(e);
                return false;
            }
        }



    }
}
