/*
 * Reads and saves insurer records, mapping each TCompanhia row's CodCompanhia and Nome to an
 * InsuranceCompanyCRUD's Id and Name. Each method opens its own context from the factory and
 * disposes it before returning, and logs and rethrows any failure. The read methods contain no
 * await, so they run synchronously and return completed tasks.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using VELTADEX.Controllers.Interfaces;
using VELTADEX.DAL;
using Serilog;
using Newtonsoft.Json;
using VELTADEX.Entities;
using System.Data.Entity.Infrastructure;

namespace VELTADEX.Controllers.Insurance
{
    public class InsuranceCompanyService : IInsuranceCompanyService
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Each call creates and disposes its own context from this factory.
        /// </summary>
        private readonly Func<IGCIEntitiesContext> _dbContextFactory;

        public InsuranceCompanyService(ILogger logger, Func<IGCIEntitiesContext> dbContextFactory)
        {
            _logger = logger;
            _dbContextFactory = dbContextFactory;
        }

        /// <summary>
        /// Every insurer is returned, unfiltered, in whatever order the database gives.
        /// </summary>
        public async Task<IEnumerable<VELTADEX.Entities.Insurance.InsuranceCompanyCRUD>> GetInsuranceCompaniesAsync()
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    // Runs synchronously inside the async method and materialises the list before
                    // the context is disposed.
                    return dbContext.TCompanhia.Select(co => new VELTADEX.Entities.Insurance.InsuranceCompanyCRUD
                    {
                        Id = co.CodCompanhia,
                        Name = co.Nome
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                // The error is logged here and rethrown unchanged, so callers still see the
                // original exception.
                _logger.Error(ex, ex.Message);
                throw;
            }
        }

        public async Task<VELTADEX.Entities.Insurance.InsuranceCompanyCRUD> GetInsuranceCompanyByIdAsync(int id)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    // Returns null when no company has this id.
                    return dbContext.TCompanhia.Where(co => co.CodCompanhia == id).Select(co => new VELTADEX.Entities.Insurance.InsuranceCompanyCRUD
                    {
                        Id = co.CodCompanhia,
                        Name = co.Nome
                    }).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, ex.Message);
                throw;
            }
        }

        public async Task<int> SaveInsuranceCompanyAsync(VELTADEX.Entities.Insurance.InsuranceCompanyCRUD company)
        {
            try
            {
                using (var dbContext = _dbContextFactory())
                {
                    // An Id of 0 creates a new insurer. Any other Id must match exactly one
                    // existing row, since Single throws when none or several match, and that
                    // failure is logged and rethrown.
                    var companhia = company.Id == 0 ? dbContext.TCompanhia.Add(new TCompanhia()) : dbContext.TCompanhia.Single(co => co.CodCompanhia == company.Id);
                    // Only the name is copied onto the row; an existing row's key is left as it
                    // is.
                    companhia.Nome = company.Name;
                    await dbContext.SaveChangesAsync().ConfigureAwait(false);
                    // For a new insurer this is the key assigned during SaveChangesAsync, so it is
                    // read only after the save.
                    return companhia.CodCompanhia;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, ex.Message);
                throw;
            }
        }
    }
}
