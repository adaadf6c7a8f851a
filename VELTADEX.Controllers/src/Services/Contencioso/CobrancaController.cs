/*
 * Reads, resolves, saves and deletes collection rules stored in CobrancasConfig. Each rule has a
 * subject kind (TipoSujeito: default, condominium or payer) and a SujeitoID that holds the
 * condominium code or the payer number as text. Each method opens its own context and disposes it
 * before returning. Calls share only the static logger, plus the injected condominium service,
 * which only the instance listing uses. SaveCobrancaConfig relies on ConvertConfig to turn a view
 * back into an entity, and the subject kind is derived from whether Condominio or Pagador is set.
 */
namespace VELTADEX.Services.Contencioso
{ 
    using Controllers;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using Serilog;
    using DAL;
    using UTL;
    using System;
    using Interfaces;
    using System.Data.Entity.Validation;
    using System.Threading.Tasks;
    using DTO;
    public class CobrancaController : BaseController
    {
        public ICondominioService CondominioService { get; set; }

        public CobrancaController(ICondominioService condominio)
        {
            CondominioService = condominio;
        }
      
        /// <summary>
        /// Returns every rule, left-joined to its text by Modelo, so rules without a model still
        /// appear with Modelo null. The subject is filled per row after the query: a condominium
        /// through the awaited service, one row at a time, or a payer through PagadorController
        /// after int.Parse of SujeitoID. A non-numeric payer ID throws FormatException, which is
        /// logged and rethrown below.
        /// </summary>
        public async Task<List<CobrancaConfigView>> GetConfiguracoesCobrancas()
        {
            List<CobrancaConfigView> ret = new List<CobrancaConfigView>();
            try
            {
                using (VELTADEXEntitiesContext dbContext = new VELTADEXEntitiesContext())
                {
                    // ToList materializes the joined rows before the loop, so the per-row service
                    // calls run only after this query has completed.
                    var lst = (from a in dbContext.CobrancasConfig
                               from t in dbContext.TTextos.Where(sel => a.Modelo == sel.CodTexto).DefaultIfEmpty()
                               select new
                               {
                                   CobrancaConfig = a,
                                   Modelo = t == null ? null : new TextoPredefinidoKey()
                                   {
                                       ID = t.CodTexto,
                                       Nome = t.NomeTexto
                                   }
                               }).ToList();

                    foreach (var c in lst)
                    {
                        CobrancaConfigView newCobranca = new CobrancaConfigView();

                        newCobranca.CobrancaConfigID = c.CobrancaConfig.CobrancasConfigID;
                        newCobranca.Nome = c.CobrancaConfig.Nome;
                        newCobranca.AccaoAsByte = c.CobrancaConfig.Tratamento;
                        // Only one of Condominio or Pagador is set, matching the stored subject
                        // kind; default rules leave both null.
                        if (c.CobrancaConfig.TipoSujeito == (short)TipoSujeito.Condominio)
                            newCobranca.Condominio = await CondominioService.GetCondominioKey(c.CobrancaConfig.SujeitoID);
                        else
                            newCobranca.Condominio = null;
                        newCobranca.Pagador = c.CobrancaConfig.TipoSujeito == (short)TipoSujeito.Pagador? PagadorController.GetPagadorView(int.Parse(c.CobrancaConfig.SujeitoID)): null;
                        newCobranca.DiasSemPagar = c.CobrancaConfig.DiasSemPagar;
                        newCobranca.Modelo = c.Modelo;
                        ret.Add(newCobranca);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
            return ret;

        }
        /// <summary>
        /// Values are stored as short in the TipoSujeito column. GetCobrancasConfig relies on their
        /// numeric order for precedence, so renumbering them changes which rule wins.
        /// </summary>
        private enum TipoSujeito
        {
            Default = 0,
            Condominio = 1,
            Pagador =2
        }

        
        /// <summary>
        /// Returns the effective rule for each Tratamento value, given a condominium and a payer.
        /// For example, if Tratamento 3 has a default row and a row for this payer, the payer row
        /// wins. If Tratamento 1 has only a default row, that row is returned. Because the outer
        /// sequence is an in-memory list, the TCondominio and TPagador lookups run as a separate
        /// query for each chosen rule while the context is still open.
        /// </summary>
        public static List<CobrancaConfigView> GetCobrancasConfig(string condominio, int pagador)
        {
            using (VELTADEXEntitiesContext dbContext = new VELTADEXEntitiesContext())
            {
                // Picks one rule per Tratamento value: a payer rule (2) wins over a condominium
                // rule (1), which wins over the default (0), because each group is sorted by
                // TipoSujeito descending before taking the first. Groups come back in ascending
                // Tratamento order. Filtered and grouped in memory: the SQLite provider has no
                // APPLY join for a group's first row.
                var lst = (from c in (from c in dbContext.CobrancasConfig.Include(sel => sel.TTexto).AsEnumerable()
                                      where c.TipoSujeito == (short)TipoSujeito.Default
                                      || (c.TipoSujeito == (short)TipoSujeito.Pagador && c.SujeitoID == pagador.ToString())
                                      || (c.TipoSujeito == (short)TipoSujeito.Condominio && c.SujeitoID == condominio)
                                      group c by c.Tratamento into keys
                                      orderby keys.Key
                                      select keys.OrderByDescending(sel => sel.TipoSujeito).FirstOrDefault()).ToList()
                           from tc in dbContext.TCondominio.Where(sel => c.TipoSujeito == (short)TipoSujeito.Condominio && sel.CodCondominio == c.SujeitoID).DefaultIfEmpty()
                           select new { c, tc });
                // tp is null for rules that are not payer rules, thanks to DefaultIfEmpty. It is
                // read only when the rule is a payer rule. The payer number is compared as text
                // against SujeitoID.
                return (from a in lst
                        from tp in dbContext.TPagador.Where(sel => a.c.TipoSujeito == (short)TipoSujeito.Pagador && sel.CodPagador.ToString() == a.c.SujeitoID).DefaultIfEmpty()
                        select new CobrancaConfigView()
                        {
                            // The stored byte is cast straight to the view's Tratamento enum, so
                            // each stored value must exist in that enum.
                            Accao = (CobrancaConfigView.Tratamento)a.c.Tratamento,
                            CobrancaConfigID = a.c.CobrancasConfigID,
                            Condominio = a.c.TipoSujeito == (short)TipoSujeito.Condominio ? new CondominioKey()
                            {
                                Nome = a.tc.Nome,
                                ID = a.tc.CodCondominio
                            } : null,
                            DiasSemPagar = a.c.DiasSemPagar,
                            Modelo = a.c.Modelo != null ? new TextoPredefinidoKey()
                                                            {
                                                                ID = a.c.TTexto.CodTexto,
                                                                Nome = a.c.TTexto.NomeTexto
                                                            } : null,
                            Nome = a.c.Nome,
                            Pagador = a.c.TipoSujeito == (short)TipoSujeito.Pagador ? new PagadorView()
                                                                                            {
                                                                                                Nome = tp.Nome,
                                                                                                ID = tp.CodPagador
                                                                                            } : null
                        }).ToList();
            }
        }

        /// <summary>
        /// Uses the same default, payer and condominium filter as GetCobrancasConfig, but without
        /// per-Tratamento precedence. Every matching rule is returned as an ID and name pair,
        /// including several rules for one Tratamento, and the filter runs in the database.
        /// </summary>
        public async static Task<List<CobrancaConfigKey>> GetCobrancasConfigPossiveis(string condominio, int pagador)
        {
            List<CobrancaConfigKey> ret = new List<CobrancaConfigKey>();

            using (VELTADEXEntitiesContext dbContext = new VELTADEXEntitiesContext())
            {
                ret = await (from c in dbContext.CobrancasConfig.Include(sel => sel.TTexto)
                             where
                           c.TipoSujeito == (short)TipoSujeito.Default
                           || (c.TipoSujeito == (short)TipoSujeito.Pagador && c.SujeitoID == pagador.ToString())
                           || (c.TipoSujeito == (short)TipoSujeito.Condominio && c.SujeitoID == condominio)
                             select new CobrancaConfigKey()
                             {
                                 ID = c.CobrancasConfigID,
                                 Nome = c.Nome
                             }).ToListAsync();

            }
            
            return ret;
        }

        /// <summary>
        /// Copies view fields onto the entity. The view's ID is taken only when the entity has
        /// none, which is always the case for a new entity. Condominio takes precedence over
        /// Pagador when both are set. For example, a view with Pagador.ID 42 and no Condominio
        /// gives SujeitoID "42" and TipoSujeito 2. If neither is set, the result is SujeitoID null
        /// with TipoSujeito 0.
        /// </summary>
        private static void ConvertConfig(CobrancaConfigView config, CobrancaConfig ret)
        {
            if (ret.CobrancasConfigID <= 0)
                ret.CobrancasConfigID = config.CobrancaConfigID;

            ret.Nome = config.Nome;
            ret.DiasSemPagar = config.DiasSemPagar;
            ret.Tratamento = (byte)config.Accao;
            ret.Modelo = config.Modelo == null ? (int?)null : config.Modelo.ID;
            ret.SujeitoID = config.Condominio != null ? config.Condominio.ID : config.Pagador != null ? config.Pagador.ID.ToString() : null;
            ret.TipoSujeito = config.Condominio != null ? (short)TipoSujeito.Condominio : config.Pagador != null ? (short)TipoSujeito.Pagador : (short)TipoSujeito.Default;
        }


        /// <summary>
        /// Builds a detached entity from the view and saves it with no prior load. An ID of 0 marks
        /// it as created; any other ID marks it as modified, so every mapped column is written from
        /// the view. Validation failures are logged and return false; any other exception is logged
        /// and rethrown.
        /// </summary>
        public static bool SaveCobrancaConfig(CobrancaConfigView config)
        {
            try
            {
                using (VELTADEXEntitiesContext dbContext = new VELTADEXEntitiesContext())
                {
                    CobrancaConfig ret = new CobrancaConfig();
                    ConvertConfig(config, ret);
             
                    if (ret.CobrancasConfigID == 0)
                        dbContext.MarkAsCreated(ret);
                    else
                        dbContext.MarkAsModified(ret);

                    if (dbContext.SaveChanges() > 0)
                    {
                        // Copies the entity's ID back into the caller's view, so after an insert
                        // the view carries the key the entity holds after saving.
                        config.CobrancaConfigID = ret.CobrancasConfigID;
                        return true;
                    }
                    else
                    {
                        log.Error(string.Format("A configuração {0} não foi gravada!", ret.Nome));
                        return false;
                    }
                }
            }
            catch (DbEntityValidationException x)
            {
                // Flattens every validation message of every failing entity into one ";"-separated
                // string placed after the exception message.
                log.Error(x.Message + " -----> " + x.EntityValidationErrors.Select(sel => sel.ValidationErrors.Select(err => err.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate((prev, curr) => prev + ";" + curr), x);
            }
            catch (Exception x)
            {
                log.Error(x);
                throw;
            }
            return false;
        }

        /// <summary>
        /// Deletes by key without loading the row: a stub holding only the ID is attached and then
        /// removed. An ID of zero or below skips the removal, so SaveChanges affects nothing and
        /// the method returns false. If no row has that ID, Entity Framework raises a concurrency
        /// exception on the zero-row delete, which is logged and rethrown.
        /// </summary>
        public static bool RemoveCobrancaConfig(int config)
        {
            try
            {
                using (VELTADEXEntitiesContext dbContext = new VELTADEXEntitiesContext())
                {
                    if (config > 0)
                    {
                        CobrancaConfig toRemove = new CobrancaConfig() { CobrancasConfigID = config };
                        dbContext.CobrancasConfig.Attach(toRemove);
                        dbContext.CobrancasConfig.Remove(toRemove);
                    }
                    return dbContext.SaveChanges() > 0;
                }
            }
            catch (DbEntityValidationException x)
            {
                log.Error(x.Message + " -----> " + x.EntityValidationErrors.Select(sel => sel.ValidationErrors.Select(err => err.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate((prev, curr) => prev + ";" + curr), x);
            }
            catch (Exception x)
            {
                log.Error(x);
                throw;
            }
            return false;
        }


        /// <summary>
        /// Tags log entries with this class as their source context. The static and instance
        /// methods share this one logger.
        /// </summary>
        static private readonly ILogger log = Log.ForContext(typeof(CobrancaController));
    }
}
