/*
 * Reads building insurance data from the database and shapes it into view objects for callers of
 * the ICommonholdInsuranceService interface. Every method follows the same pattern: it creates a
 * fresh database context from the injected factory, runs a single LINQ query that joins the policy
 * table with either its update rows or its company, and returns the first match or null. Nested
 * lists, such as the building's units or a policy's updates, are built inside the same projection.
 * Any exception is logged with Serilog and then rethrown, so callers still see the failure.
 */
using VELTADEX.Controllers.Interfaces;
using VELTADEX.DAL;
using VELTADEX.Entities.Insurance;
using Serilog;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace VELTADEX.Controllers.Insurance
{
    public class CommonholdInsuranceService: ICommonholdInsuranceService
    {
        /// <summary>
        /// Serilog logger that records the exception in each method's catch block before it is
        /// rethrown.
        /// </summary>
        private readonly ILogger _logger;
        /// <summary>
        /// Factory that makes a new context on every call, so no context or tracked entity is
        /// shared between calls or threads; each method disposes the context it gets.
        /// </summary>
        private readonly Func<IGCIEntitiesContext> _dbContextFactory;

        /// <summary>
        /// Stores both dependencies as given, without any null checks, so a missing factory only
        /// fails later, inside the first query.
        /// </summary>
        public CommonholdInsuranceService(ILogger logger, Func<IGCIEntitiesContext> dbContextFactory)
        {
            _logger = logger;
            _dbContextFactory = dbContextFactory;
        }

        /// <summary>
        /// Gets the insurance details from a selected building and insurance id
        /// </summary>
        /// <param name="id">The building ID</param>
        /// <param name="insuranceId">The selected insurance ID</param>
        public async Task<CommonholdInsuranceDetailView> GetCommonholdInsuranceDetailsAsync(string id, int insuranceId)
        {
            try
            {
                // The context stays alive until the query has been run by FirstOrDefault inside
                // this block; returning the unexecuted query from here would fail after disposal.
                using (var dbContext = _dbContextFactory())
                {
                    // Inner join of policy with its update rows, limited to one building and one
                    // policy. Sorting by CodActSeguro descending makes FirstOrDefault take the
                    // update with the highest id; for ids 3, 7 and 5 it returns 7. A policy with
                    // no update rows drops out of the join and yields null.
                    return (from seg in dbContext.TSeguro
                                  join segAct in dbContext.TActSeguro
                                  on seg.CodSeguro equals segAct.CodSeguro
                                  where seg.CodCondominio == id && seg.CodSeguro == insuranceId
                                  orderby segAct.CodActSeguro descending
                                  select new CommonholdInsuranceDetailView
                                  {
                                      // The policy-level fields come from the chosen update row,
                                      // not from the policy table itself.
                                      InsuranceId = seg.CodSeguro,
                                      Capital = segAct.Capital,
                                      Mandatory = segAct.Obrigat,
                                      Premium = segAct.Premio,
                                      InitDate = segAct.DtInicio,
                                      EndDate = segAct.DtFim,
                                      DueDate = segAct.DtVencimento,
                                      UnitsDetails = dbContext.TFraccao
                                      .Where(unit => unit.CodCondominio == seg.CodCondominio)
                                      .Select(unit => new CommonholdUnitInsuranceEntry
                                      {
                                          Id = unit.CodFraccao,
                                          UnitName = unit.Nome,
                                          Permilage = unit.Permilagem,
                                          MandatoryCapital = unit.CapitalObrigat,
                                          CollectiveInsurance = unit.PagaSegColect
                                      }).ToList()
                                
                                  }).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, ex.Message);
                // The bare throw keeps the original stack trace after logging; the caller gets the
                // database exception, not null.
                throw;
            }
        }

        /// <summary>
        /// Gets the insurance details from a selected building
        /// </summary>
        /// <param name="id">The building ID</param>
        public async Task<CommonholdInsuranceDetailView> GetCommonholdInsuranceDetailsListAsync(string id)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    // This is the same query as the one above, but filtered only by building.
                    // FirstOrDefault returns one joined policy row with its newest update, or null
                    // when the building has none.
                    return (from seg in dbContext.TSeguro
                                  join segAct in dbContext.TActSeguro
                                  on seg.CodSeguro equals segAct.CodSeguro
                                  where seg.CodCondominio == id
                                  orderby segAct.CodActSeguro descending
                                  select new CommonholdInsuranceDetailView
                                  {
                                      // Without the insuranceId filter, the chosen row is the join
                                      // row with the highest CodActSeguro across all the
                                      // building's policies, so its InsuranceId tells which policy
                                      // was picked.
                                      InsuranceId = seg.CodSeguro,
                                      Capital = segAct.Capital,
                                      Mandatory = segAct.Obrigat,
                                      Premium = segAct.Premio,
                                      InitDate = segAct.DtInicio,
                                      EndDate = segAct.DtFim,
                                      DueDate = segAct.DtVencimento,
                                      UnitsDetails = dbContext.TFraccao
                                      .Where(unit => unit.CodCondominio == seg.CodCondominio)
                                      .Select(unit => new CommonholdUnitInsuranceEntry
                                      {
                                          Id = unit.CodFraccao,
                                          UnitName = unit.Nome,
                                          Permilage = unit.Permilagem,
                                          MandatoryCapital = unit.CapitalObrigat,
                                          CollectiveInsurance = unit.PagaSegColect
                                      }).ToList()
                                  
                                  }).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, ex.Message);
                // The same logging-and-rethrow pattern as the single-policy lookup above.
                throw;
            }
        }

        /// <summary>
        /// Gets the information for the selected Commonhold Insurance Policy 
        /// </summary>
        /// <param name="id">The building ID</param>
        public async Task<CommonholdInsuranceCRUD> GetCommonholdInsuranceInfoAsync(string id)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    // The inner join with TCompanhia leaves out any policy whose CodCompanhia has
                    // no company row. With no orderby clause, the query does not decide which
                    // policy comes back when a building has more than one.
                    return (from seg in dbContext.TSeguro
                                  join com in dbContext.TCompanhia 
                                  on seg.CodCompanhia equals com.CodCompanhia
                                  where seg.CodCondominio == id
                                  select new CommonholdInsuranceCRUD
                                  {
                                      // The company name and id come from the joined company row;
                                      // everything else is copied from the policy row.
                                      Company = com.Nome,
                                      CompanyId = com.CodCompanhia,
                                      Id = seg.CodSeguro,
                                      CommonholdId = seg.CodCondominio,
                                      Active = seg.Activa,
                                      InitDate = seg.DtInicio,
                                      EndDate = seg.DtFim,
                                      PolicyNumber = seg.NApolice,
                                      Payment = seg.Pagamento,
                                      Januray= seg.Janeiro,
                                      February = seg.Fevereiro,
                                      March = seg.Marco,
                                      April = seg.Abril,
                                      May = seg.Maio,
                                      June = seg.Junho,
                                      July = seg.Julho,
                                      August = seg.Agosto,
                                      September = seg.Setembro,
                                      October = seg.Outubro,
                                      November = seg.Novembro,
                                      December = seg.Dezembro,
                                      Obs = seg.Obs,
                                      Updates = dbContext.TActSeguro
                                      .Where(segAct => segAct.CodSeguro == seg.CodSeguro)
                                      .Select(segAct => new CommonholdInsuranceUpdate
                                      {
                                          InsuranceId = segAct.CodSeguro,
                                          ActiveInsuiranceId = segAct.CodActSeguro,
                                          DueDate = segAct.DtVencimento,
                                          InitDate = segAct.DtInicio,
                                          EndDate = segAct.DtFim,
                                          Premium = segAct.Premio,
                                          Mandatory = segAct.Obrigat,
                                          Capital = segAct.Capital,
                                          Active = segAct.Activo
                                      })
                                      .ToList()
                                  }
                                  ).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                // The failure is logged once here, and the same exception then goes on to the
                // caller.
                _logger.Error(ex, ex.Message);
                throw;
            }
        }
    }
}
