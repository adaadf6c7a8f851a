/*
 * Reads Credito records for four kinds of lookup: by id, by condominium, by condominium and payer,
 * or by a SearchFilter. Each method opens its own entity context and starts from
 * GetQueryBaseCreditos with that context. It then narrows the query and materializes the results
 * inside the using block, before the context is disposed. Exceptions are logged and swallowed, so
 * callers cannot tell a failure from an empty result.
 */
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.UTL;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using VELTADEX.Entities.Search;

namespace VELTADEX.Services
{
    public partial class CreditoService
    {
        static readonly ILogger log = Log.ForContext<CreditoService>();
        public static Credito GetCredito(int id)
        {
            try
            {
                using (var conn = new VELTADEXEntitiesContext())
                {
                    // No filter is passed, so the id is the only criterion. FirstOrDefault yields
                    // null when no credit matches, which is the same value the error path returns.
                    return GetQueryBaseCreditos(conn, null).FirstOrDefault(sel => sel.CodCredito == id);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return null;
            }
        }
        public static List<Credito> GetCreditos(CondominioKey condominio)
        {
            try
            {
                using (var conn = new VELTADEXEntitiesContext())
                {
                    return GetQueryBaseCreditos(conn, null).Where(sel => sel.CodCondominio == condominio.ID).ToList();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return new List<Credito>();
            }
        }

        public static List<Credito> GetCreditos(CondominioKey condominio, PagadorKey pagador)
        {
            try
            {
                using (var conn = new VELTADEXEntitiesContext())
                {
                    // The two conditions are ANDed, so only credits of this payer within this
                    // condominium are returned.
                    return GetQueryBaseCreditos(conn, null)
                        .Where(sel => sel.CodCondominio == condominio.ID 
                            && sel.CodPagador == pagador.ID)
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return new List<Credito>();
            }
        }

        /// <summary>
        /// The filter goes to the base query unchanged and nothing else is added here, so it alone
        /// decides which credits are returned.
        /// </summary>
        public static List<Credito> GetCreditos(SearchFilter filter)
        {
            try
            {
                using (var conn = new VELTADEXEntitiesContext())
                {
                    return GetQueryBaseCreditos(conn, filter)
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // An empty list, not null, lets callers iterate without a null check.
                return new List<Credito>();
            }
        }
    }
}
