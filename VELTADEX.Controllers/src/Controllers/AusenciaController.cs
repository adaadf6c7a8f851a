/*
 * Builds the list of current owners of a commonhold who were absent from a meeting. It resolves
 * the meeting with AssembleiaController.FindAssembleia, collects the payer codes of owners linked
 * to fractions with attendance rows, and removes those payers from the current owners returned by
 * PagadorController. Each call opens its own context from the injected factory.
 */
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;
using Serilog;
using System.Collections.Generic;
using System.Linq;
using VELTADEX.Entities.People;

namespace VELTADEX.Controllers
{
    public class AusenciaController : BaseController
    {
        #region Attributes
        private readonly ILogger _logger;
        private readonly System.Func<IGCIEntitiesContext> _dbContextFactory;
        #endregion Attributes

        #region Constructors
        public AusenciaController(ILogger logger, System.Func<IGCIEntitiesContext> dbContextFactory)
        {
            _logger = logger;
            _dbContextFactory = dbContextFactory;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Obter os proprietários atuais que não compareceram à assembleia indicada pelo filtro
        /// </summary>
        /// <param name="filter">SearchFilter com os parametros da assembleia</param>
        /// <returns>Lista de PagadorView dos ausentes</returns>
        public List<PagadorView> GetAusentes(SearchFilter filter)
        {
            // A null filter returns an empty list without touching the database.
            if (filter is null)
            {
                return new List<PagadorView>();
            }

            try
            {
                using var ctx = _dbContextFactory.Invoke();
                // FindAssembleia uses Single, so a filter matching no meeting or several meetings
                // throws; that error is logged below and rethrown.
                var assemb = AssembleiaController.FindAssembleia(filter);
                var condominio = assemb.Condominio.Key.ID;

                // The join on fraction and commonhold maps each attendance row to the payers of
                // that fraction. ToList loads the codes into memory, so the Contains check below
                // runs in memory.
                var queryPresentes =
                    ctx.TPresenca.Join(
                        ctx.PagadoresCondominios,
                        t => new { t.CodFraccao, t.CodCondominio },
                        pc => new { pc.CodFraccao, pc.CodCondominio },
                        (t, pc) => new { t, pc })
                    .Where(h => h.t.CodCondominio == condominio && h.t.CodAssembleia == assemb.Key.ID &&
                                h.pc.TipoPagador == (short)Pagador.TipoPagador.Proprietario)
                    .Select(h => h.pc.CodPagador)
                    .ToList();

                //Remove os pagadores que compareceram à assembleia
                var allPagadores = PagadorController.GetProprietariosAtuaisByCondominio(condominio);
                // Matching is by payer code only, so an owner present for any one fraction is
                // removed.
                allPagadores.RemoveAll(p => queryPresentes.Contains(p.ID));

                return allPagadores;
            }
            catch (System.Exception ex)
            {
                _logger.Error(ex);
                throw;
            }
        }

        #endregion Methods

    }
}
