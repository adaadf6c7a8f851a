/*
 * Reads the units of commonholds, either as full Fracao objects or as ID/name keys: one unit, all
 * units, the units of a commonhold, the units owned by a payer, and an attendance list for
 * meetings. Each call obtains a new context from the injected factory and disposes it before
 * returning. Most methods catch any exception, log it and return an empty Fracao or an empty list.
 * This makes a failure look like "no data" to the caller. The attendance list has no such handler,
 * so its errors reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.UTL;

namespace VELTADEX.Controllers
{
    public partial class FracaoController : BaseController
    {
        private static readonly Serilog.ILogger log = Serilog.Log.ForContext(typeof(FracaoController));
        /// <summary>
        /// Called once per public method; each context it returns is owned and disposed by that
        /// call's using block.
        /// </summary>
        private readonly Func<IGCIEntitiesContext> _dbContextFactory;

        public FracaoController(Func<IGCIEntitiesContext> dbContextFactory) : base()
        {
            _dbContextFactory = dbContextFactory;   // Store the factory method to create a DB context.
        }

        #region Public Methods
        /// <summary>
        /// A null or empty id returns a new, empty Fracao. An id with no match returns null from
        /// SingleOrDefault, not the empty object. More than one match throws inside the try, which
        /// ends in the empty Fracao after logging.
        /// </summary>
        public Fracao GetFraccao(string id)
        {
            Fracao f = new Fracao() { };
            try
            {
                if (string.IsNullOrEmpty(id))
                    return f;

                using (var dbContext = _dbContextFactory.Invoke())
                {
                    return GetQueryBase(dbContext).Where(sel => sel.ID == id).SingleOrDefault();
                }
            }
            catch (Exception e)
            {
                log.Error(e);
            }
            return f;
        }

        /// <summary>
        /// Returns an empty list on error; the failure is only visible in the log.
        /// </summary>
        /// <summary>
        /// The units of a commonhold for the attendance sheet, each with its owner's spouse and the
        /// attorney who represents the owner.
        /// </summary>
        public List<ParticipanteAssembleia> GetListaParticipantesAssembleiaByCondominio(CondominioKey condominio)
        {
            using (var dbContext = _dbContextFactory.Invoke())
            {
                // Left joins keep units with no owner (owner ID 0, null name) and owners with no
                // attorney (Procurador null). Rows are materialised with ToList before the nested
                // DTOs are built in memory. There is no try here, so a null condominio or a
                // database error propagates.
                return (from f in dbContext.TFraccao
                        join p in dbContext.TPagador on f.CodProprietario equals (int?)p.CodPagador into proprietarios
                        from p in proprietarios.DefaultIfEmpty()
                        join r in dbContext.TProcurador on p.CodProcurador equals (int?)r.CodProcurador into procuradores
                        from r in procuradores.DefaultIfEmpty()
                        where f.CodCondominio == condominio.ID
                        select new { f.CodFraccao, f.Nome, f.Permilagem, f.NVotos, CodPagador = (int?)p.CodPagador, Proprietario = p.Nome, p.Conjuge, CodProcurador = (int?)r.CodProcurador, Procurador = r.Nome }).ToList()
                       .Select(x => new ParticipanteAssembleia
                       {
                           Fracao = new Fracao { ID = x.CodFraccao, Nome = x.Nome, CodCondominio = condominio.ID, Permilagem = x.Permilagem, Votos = x.NVotos, Proprietario = new PagadorKey { ID = x.CodPagador ?? 0, Nome = x.Proprietario } },
                           Conjuge = x.Conjuge,
                           Procurador = x.CodProcurador == null ? null : new ProcuradorKey { ID = x.CodProcurador.Value, Nome = x.Procurador }
                       }).ToList();
            }
        }

        /// <summary>
        /// Returns all units of every commonhold ordered by code, or an empty list if the query
        /// fails.
        /// </summary>
        public List<Fracao> GetFracoes()
        {
            List<Fracao> fracoes = new List<Fracao>() { };
            try
            {
                using (var dbContext = _dbContextFactory.Invoke())
                {
                    return GetQueryBase(dbContext).OrderBy(sel => sel.ID).ToList();
                }
            }
            catch (Exception e)
            {
                log.Error(e);
            }
            return fracoes;
        }

        public List<FracaoKey> GetFracoes(CondominioKey condominio, PagadorView condomino)
        {
            List<FracaoKey> fracoes = new List<FracaoKey>() { };
            // Invalid keys return the empty list without touching the database; a payer ID of 0 or
            // less counts as absent.
            if (condominio == null || string.IsNullOrEmpty(condominio.ID) || condomino == null || condomino.ID <= 0)
                return fracoes;

            try
            {
                using (var dbContext = _dbContextFactory.Invoke())
                {
                    // Only units whose owner is this payer within this commonhold are returned,
                    // ordered by unit code.
                    return dbContext.TFraccao.Where(t => t.CodProprietario == condomino.ID && t.CodCondominio == condominio.ID).OrderBy(t => t.CodFraccao)
                            .Select(
                                t => new FracaoKey()
                                {
                                    ID = t.CodFraccao,
                                    Nome = t.Nome
                                })
                            .ToList();
                }
            }
            catch (Exception e)
            {
                log.Error(e);
            }

            return fracoes;
        }

        public List<FracaoKey> GetFracoesKeysByCondominio(CondominioKey cond)
        {
            List<FracaoKey> fracoes = new List<FracaoKey>() { };
            try
            {
                // A missing commonhold code yields an empty list rather than every unit.
                if (cond == null || string.IsNullOrEmpty(cond.ID))
                    return fracoes;

                using (var dbContext = _dbContextFactory.Invoke())
                {
                    return dbContext.TFraccao.Where(t => t.CodCondominio == cond.ID).OrderBy(t => t.CodFraccao)
                            .Select(
                                t => new FracaoKey()
                                {
                                    ID = t.CodFraccao,
                                    Nome = t.Nome
                                })
                            .ToList();
                }

            }
            catch (Exception e)
            {
                log.Error(e);
                return fracoes;
            }
        }

        /// <summary>
        /// Same guard and ordering as the key version, but it returns full Fracao objects built by
        /// GetQueryBase.
        /// </summary>
        public List<Fracao> GetFracoesByCondominio(CondominioKey cond)
        {
            List<Fracao> fracoes = new List<Fracao>() { };
            try
            {
                if (cond == null || string.IsNullOrEmpty(cond.ID))
                    return fracoes;

                using (var dbContext = _dbContextFactory.Invoke())
                {
                    return GetQueryBase(dbContext).Where(sel => sel.Condominio.ID == cond.ID).OrderBy(sel => sel.ID).ToList();
                }
            }
            catch (Exception e)
            {
                log.Error(e);
                return fracoes;
            }
        }

        /// <summary>
        /// Lists a payer's units across all commonholds, with Tag holding the commonhold's name.
        /// The inner join drops units whose commonhold row is absent. There is no null guard, so a
        /// null cond throws inside the try and the result is an empty list.
        /// </summary>
        public List<FracaoKey> GetFracoesByCondomino(PagadorView cond)
        {
            List<FracaoKey> fracoes = new List<FracaoKey>() { };
            try
            {
                using (var dbContext = _dbContextFactory.Invoke())
                {
                    return dbContext.TFraccao
                        .Join(dbContext.TCondominio, t => t.CodCondominio, tc => tc.CodCondominio, (t, tc) => new { t, tc })
                        .Where(row => row.t.CodProprietario == cond.ID)
                        .OrderBy(row => row.t.CodFraccao)
                        .Select(row => new FracaoKey()
                            {
                                ID = row.t.CodFraccao,
                                Nome = row.t.Nome,
                                Tag = row.tc.Nome
                            })
                        .ToList();
                }
            }
            catch (Exception e)
            {
                log.Error(e);
            }
            return fracoes;
        }

        #endregion
    }
}
