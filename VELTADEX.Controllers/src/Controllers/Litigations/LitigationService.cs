using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VELTADEX.UTL;
using VELTADEX.Entities.Litigations;
namespace VELTADEX.Controllers.Litigations
{
    public class LitigationService
    {
        /// <summary>
        /// The logger is static and tagged with this type, so every instance shares it and its
        /// entries can be traced back to this service.
        /// </summary>
        private static readonly Serilog.ILogger _logger = Serilog.Log.ForContext(typeof(LitigationService));
        readonly ILitigationRepository _litigationRepository;

        /// <summary>
        /// Constructor method with parameters
        /// </summary>
        /// <param name="litigationRepository"> it is the repository of the litigations, </param>
        public LitigationService(ILitigationRepository litigationRepository)
        {
            _litigationRepository = litigationRepository;
        }
        /// <summary>
        /// Method to get the list of litigations
        /// </summary>
        /// <param name="filter">filter</param>
        public async Task<IEnumerable<Litigation>> GetLitigationsAsync(VELTADEX.Entities.Search.SearchFilter filter)
        {
            try
            {
                // FilterType is always Search here (the repository narrows by CommonholdId only for
                // a search), so the only narrowing comes from CommonholdId and the optional
                // "Active" value; when "Active" is null, active and inactive litigations are both
                // returned.
                return await _litigationRepository.ListAsync(new LitigationFilter
                {
                    FilterType = Entities.Interfaces.FilterType.Search,
                    CommonholdId = filter.CommonholdId,
                    Active = filter.GetFilter<bool?>("Active")
                }).ConfigureAwait(false);

            }
            catch (Exception e)
            {
                // The error is logged, then rethrown with "throw;" so callers get the original
                // exception and stack trace; "throw e" would reset the trace.
                SharedExtensions.Error(_logger, e);
                throw;
            }
        }
        /// <summary>
        /// Method to get the litigation informaction    
        /// </summary>
        /// <param name="id">this parameter it is the id of the litigation</param>
        public async Task<Litigation> GetLitigationAsync(string id)
        {
            try
            {
                // The id is passed on as given; this method does no null or format check.
                return await _litigationRepository.GetAsync(id).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                SharedExtensions.Error(_logger, e);
                throw;
            }
        }
        /// <summary>
        /// Method to get the list of litigators
        /// </summary>
        public async Task<IEnumerable<Litigator>> GetLitigatorsAsync()
        {
            try
            {
                return await _litigationRepository.ListLitigatorsAsync().ConfigureAwait(false);
            }
            catch (Exception e)
            {
                SharedExtensions.Error(_logger, e);
                throw;
            }
        }
        /// <summary>
        /// Method to insert a new litigation
        /// </summary>
        /// <param name="litigation">it is the new litigation</param>
        public async Task<Litigation> InsertLitigationAsync(Litigation litigation)
        {
            // Unlike the read methods, insert and update are not wrapped in try/catch, so their
            // failures reach the caller without being logged here.
            return await _litigationRepository.CreateAsync(litigation).ConfigureAwait(false);
        }
        /// <summary>
        /// Method to update the litigation
        /// </summary>
        /// <param name="litigation">this parameter it is the updated litigation</param>
        public async Task<bool> UpdateLitigationAsync(Litigation litigation)
        {
            return await _litigationRepository.UpdateAsync(litigation).ConfigureAwait(false);
        }
    }
}
