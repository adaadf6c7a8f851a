/*
 * Builds the person search service from two context factories, one for the legacy entities context
 * and one for the core context. Both are stored unchanged for use by members of this partial
 * class, next to a static logger tagged with the class type.
 */
using VELTADEX.Controllers.Interfaces;
using VELTADEX.DAL;
using VELTADEX.Entities.People;
using static VELTADEX.Entities.Search.SearchParameters;
using VELTADEX.UTL;
using Serilog;
using System;

namespace VELTADEX.Controllers.Services
{
    public partial class PersonGlobalSearchService : IPersonGlobalSearchService
    {
        private readonly Func<IGCIEntitiesContext> _dbContextFactoryLegacy;
        private readonly Func<IGCICoreContext> _dbContextFactory;

        public PersonGlobalSearchService(Func<IGCIEntitiesContext> dbContextFactoryLegacy, Func<IGCICoreContext> dbContextFactory)
        {
            _dbContextFactoryLegacy = dbContextFactoryLegacy;
            _dbContextFactory = dbContextFactory;
        }

        private static readonly ILogger log =
            Serilog.Log.ForContext<PersonGlobalSearchService>();
    }
}
