/*
 * Reads procurador records from VELTADEXEntitiesContext through static methods. Each method opens
 * its own context and disposes it before returning. The string overload of GetProcurador parses
 * the id and returns only code and name as a ProcuradorKey. The int overload returns a fuller
 * Procurador with address, tax number and a cleaned email list. GetProcuradores returns keys for
 * all rows, sorted by name. Exceptions are logged and then rethrown.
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
    public class ProcuradorController : BaseController
    {
        #region Members

        private readonly static ILogger log =
            Serilog.Log.ForContext<ProcuradorController>();

        #endregion Members

        #region Constructors

        public ProcuradorController()
            : base()
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Metodo que vai buscar o procurador.
        /// </summary>
        /// <param name="id">ID do procurador a ser procurado.</param>
        /// <returns>VELTADEXKey.</returns>
        public static ProcuradorKey GetProcurador(string id)
        {
            // This object is returned as constructed, with ID and Nome untouched, when id is null,
            // empty or not an integer, or when no row has that code, so a caller that gets no
            // exception always gets an object, never null.
            ProcuradorKey retorno = new ProcuradorKey();
            int procuradorID = -1;
            try
            {
                // TryParse leaves procuradorID at zero on failure, but the early return means it is
                // never queried then.
                if (string.IsNullOrEmpty(id) ||
                    !int.TryParse(id, out procuradorID))
                {
                    return retorno;
                }

                using (VELTADEXEntitiesContext dbContext = new VELTADEXEntitiesContext())
                {
                    // FirstOrDefault runs the query inside the using block, so the entity is read
                    // before the context is disposed.
                    TProcurador procurador =
                        dbContext.TProcurador
                        .Where(t =>
                            t.CodProcurador == procuradorID)
                        .FirstOrDefault();
                    if (procurador != null)
                    {
                        retorno.ID = procurador.CodProcurador;
                        retorno.Nome = procurador.Nome;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // A bare throw rethrows the same exception after logging and keeps its original
                // stack trace.
                throw;
            }
            return retorno;
        }

        /// <summary>
        /// Metodo que vai buscar o procurador.
        /// </summary>
        /// <param name="id">ID do procurador a ser procurado.</param>
        /// <returns>Procurador.</returns>
        public static Procurador GetProcurador(int id)
        {
            Procurador retorno = new Procurador();
            try
            {
                // The three email columns are copied into one list in column order, so a found
                // record always starts with three entries, some of which may be null or blank,
                // before the cleanup below.
                using (VELTADEXEntitiesContext dbContext = new VELTADEXEntitiesContext())
                {
                    // FirstOrDefault yields null when no row matches, and null is then returned
                    // without the email cleanup below.
                    retorno =
                        dbContext.TProcurador
                        .Where(t =>
                            t.CodProcurador == id)
                        .Select(t =>
                            new Procurador()
                            {
                                CodProcurador = t.CodProcurador,
                                Nome = t.Nome,
                                Morada = t.Morada,
                                NIF = t.NContribuinte,
                                Emails = new List<string>()
                                {
                                    t.Email,
                                    t.Email1,
                                    t.Email2
                                }
                            }
                        )
                        .FirstOrDefault();

                    //Codigo para eliminar contatos que não sejam válidos e remover espaços em excesso.
                    if (retorno != null)
                    {
                    // Blank and null entries are dropped first so that Trim never runs on a null;
                    // for example {" a ", null, ""} becomes {"a"}.
                    retorno.Emails.RemoveAll(item => String.IsNullOrWhiteSpace(item));
                    for (int i = 0; i < retorno.Emails.Count; i++)
                    {
                        retorno.Emails[i] = retorno.Emails[i].Trim();
                    }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
            return retorno;
        }

        /// <summary>
        /// Metodo que vai buscar todas os procuradores.
        /// </summary>
        /// <returns>Lista de VELTADEXKey.</returns>
        public static List<ProcuradorKey> GetProcuradores()
        {
            List<ProcuradorKey> retorno = new List<ProcuradorKey>();
            try
            {
                using (VELTADEXEntitiesContext dbContext = new VELTADEXEntitiesContext())
                {
                    // Only code and name are projected, so Distinct compares the two values
                    // together: two rows with the same code and name collapse into one key, while
                    // the same name under different codes stays as two keys.
                    var query =
                        from p in dbContext.TProcurador
                        select new
                        {
                            CodProcurador = p.CodProcurador,
                            Nome = p.Nome,
                        };
                    // The sort is applied after Distinct, so keys come back ordered by name, and
                    // keys with equal names come back in no guaranteed order. The query is
                    // enumerated here, inside the using block, so the list is complete before the
                    // context closes.
                    foreach (var ret in query.Distinct().OrderBy(t => t.Nome))
                    {
                        ProcuradorKey item = new ProcuradorKey();
                        item.ID = ret.CodProcurador;
                        item.Nome = ret.Nome;
                        retorno.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
            return retorno;
        }

        #endregion Methods
    }
}
