using System;
using Serilog;
using Newtonsoft.Json;
using System.Data.Entity;
using VELTADEX.DAL;
using System.Data.Entity.Infrastructure;

namespace VELTADEX.Controllers.Insurance
{
    /// <summary>
    /// Keeps the logger and a factory for the entity context; the shown class defines no
    /// operations.
    /// </summary>
    public class IndividualInsuranceService
    {
        private readonly ILogger _logger;
        /// <summary>
        /// A fresh context is created from this factory for each call.
        /// </summary>
        private readonly Func<IGCIEntitiesContext> _dbContextFactory;

        public IndividualInsuranceService(ILogger logger, Func<IGCIEntitiesContext> dbContextFactory)
        {
            _logger = logger;
            _dbContextFactory = dbContextFactory;
        }
    }
}
