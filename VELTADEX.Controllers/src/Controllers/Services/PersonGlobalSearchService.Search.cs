/*
 * Searches units by the people linked to them, owner and tenant, inside commonholds of one state.
 * Returns one row per matching unit, sorted by commonhold name and then unit code. The whole
 * search is a single query run asynchronously, and errors are logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using VELTADEX.Entities.People;
using static VELTADEX.Entities.Search.SearchParameters;

namespace VELTADEX.Controllers.Services
{
    public partial class PersonGlobalSearchService
    {
        /// <summary>
        /// Units of active (or inactive) commonholds whose owner or tenant matches the pattern: by
        /// name and spouse (Person), or by VAT number, phones and e-mails (Unit).
        /// </summary>
        public async Task<List<PersonGlobalSearchResult>> GetPeopleBySearchPatternAsync(string searchPattern, CockpitSearchType searchType, CommonholdState searchState)
        {
            // Active maps to "1" and every other state to "2"; status keeps the enum name for the
            // result rows.
            var estado = searchState == CommonholdState.Active ? "1" : "2";
            var byPerson = searchType == CockpitSearchType.Person;
            var status = searchState.ToString();
            try
            {
                using (var dbContext = _dbContextFactoryLegacy())
                {
                    // Owner and tenant are left joins, so a unit with only one of them can still
                    // match through the other. Each Contains becomes a substring match in SQL. A
                    // Person search checks the owner's name, the owner's spouse and the tenant's
                    // name. A Unit search checks the VAT numbers, phones and three e-mail columns
                    // of both.
                    var query = from f in dbContext.TFraccao
                                join c in dbContext.TCondominio on f.CodCondominio equals c.CodCondominio
                                join o in dbContext.TPagador on f.CodProprietario equals (int?)o.CodPagador into owners
                                from o in owners.DefaultIfEmpty()
                                join t in dbContext.TPagador on f.CodInquilino equals (int?)t.CodPagador into tenants
                                from t in tenants.DefaultIfEmpty()
                                where c.Estado == estado
                                      && (byPerson
                                          ? o.Nome.Contains(searchPattern) || o.Conjuge.Contains(searchPattern) || t.Nome.Contains(searchPattern)
                                          : o.NContribuinte.Contains(searchPattern) || o.NContribuinteConjuge.Contains(searchPattern)
                                            || o.Telefones.Contains(searchPattern) || o.Email.Contains(searchPattern)
                                            || o.Email1.Contains(searchPattern) || o.Email2.Contains(searchPattern)
                                            || t.NContribuinte.Contains(searchPattern) || t.Telefones.Contains(searchPattern)
                                            || t.Email.Contains(searchPattern) || t.Email1.Contains(searchPattern) || t.Email2.Contains(searchPattern))
                                orderby c.Nome, f.CodFraccao
                                select new PersonGlobalSearchResult
                                {
                                    // OwnerId and TenantId are null when the unit has no owner or
                                    // tenant.
                                    Status = status,
                                    CommonholdId = c.CodCondominio,
                                    Commonhold = c.Nome,
                                    UnitId = f.CodFraccao,
                                    UnitName = f.Nome,
                                    OwnerId = o == null ? (int?)null : o.CodPagador,
                                    Owner = o.Nome,
                                    Spouse = o.Conjuge,
                                    TenantId = t == null ? (int?)null : t.CodPagador,
                                    Tenant = t.Nome
                                };

                    // ConfigureAwait(false) lets the continuation run without returning to the
                    // caller's synchronization context.
                    return await query.ToListAsync().ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                // Logged with the exception message, then rethrown with its original stack trace.
                log.Error(ex, ex.Message);
                throw;
            }
        }
    }
}
