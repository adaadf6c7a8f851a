/*
 * Reads predefined texts from the TTextos table through static methods, each using its own
 * short-lived VELTADEXEntitiesContext. GetTextoPredefinido filters the shared projection from
 * GetQueryBase by code and returns the full text with its opening and closing parts.
 * GetTextosPredefinidos projects only code and name into keys for listing. Errors are logged and
 * rethrown.
 */
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.UTL;
using Newtonsoft.Json;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELTADEX.Controllers
{
    public class TextoPredefinidoController : BaseController
    {
        #region Members

        private readonly static ILogger log =
            Serilog.Log.ForContext<TextoPredefinidoController>();

        #endregion Members

        #region Constructors

        public TextoPredefinidoController()
            : base()
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Retorna a query base utilizada para GetTextoPredefinido e GetTextosPredefinidos.
        /// </summary>
        /// <param name="dbContext">Instancia do VELTADEXEntitiesContext.</param>
        /// <returns>IQueryable de TextoPredefinido.</returns>
        private static IQueryable<TextoPredefinido> GetQueryBase(VELTADEXEntitiesContext dbContext)
        {
            // Returns a query that has not run yet and is bound to the given context. Callers must
            // enumerate it before disposing that context, and filters they add after the
            // projection still run in the database.
            return dbContext.TTextos
                .Select(t =>
                    new TextoPredefinido()
                    {
                        CodTexto = t.CodTexto,
                        Nome = t.NomeTexto,
                        TextoInicial = t.TextoInicial,
                        TextoFinal = t.TextoFinal
                    }
                );
        }


        /// <summary>
        /// Metodo que vai buscar o texto.
        /// </summary>
        /// <param name="id">ID do texto a ser procurado.</param>
        /// <returns>TextoPredefinido.</returns>
        public static TextoPredefinido GetTextoPredefinido(int id)
        {
            try
            {
                using (VELTADEXEntitiesContext dbContext = new VELTADEXEntitiesContext())
                {
                    // FirstOrDefault executes inside the using block and gives null when no text
                    // has that code.
                    return GetQueryBase(dbContext)
                        .Where(sel => sel.CodTexto == id)
                        .FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Metodo que vai buscar todas os textos.
        /// </summary>
        /// <returns>Lista de VELTADEXKey.</returns>
        public static ICollection<TextoPredefinidoKey> GetTextosPredefinidos()
        {
            // This list is replaced by the query result, so an empty table yields an empty list
            // rather than null.
            List<TextoPredefinidoKey> result = new List<TextoPredefinidoKey>();
            try
            {
                using (VELTADEXEntitiesContext dbContext = new VELTADEXEntitiesContext())
                {
                    // ToList materializes the keys before the context is disposed. No ordering is
                    // applied, so the list follows whatever order the database returns.
                    result = dbContext.TTextos
                        .Select(t =>
                            new TextoPredefinidoKey()
                            {
                                ID = t.CodTexto,
                                Nome = t.NomeTexto
                            }
                        )
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
            return result;
        }

        #endregion Methods
    }
}
