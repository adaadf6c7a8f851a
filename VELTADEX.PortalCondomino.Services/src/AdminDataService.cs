/*
 * Fetches admin data through the repository and hands back an empty AdminData when the repository
 * returns null; failures are logged and rethrown so callers still see them.
 */
using VELTADEX.PortalCondomino.Infrastructure.Repositories;
using VELTADEX.PortalCondomino.Entities;
using Microsoft.Extensions.Logging;

namespace VELTADEX.PortalCondomino.Services;

public class AdminDataService
{
    private readonly ILogger<AdminDataService> _logger;
    private readonly AdminDataRepository _repo;

    public AdminDataService(ILogger<AdminDataService> logger, AdminDataRepository repository)
    {
        _logger = logger;
        _repo = repository;
    }

    public async Task<AdminData?> GetDataAsync()
    {
        try
        {
            var result = await _repo.GetAsync().ConfigureAwait(false);
            // A null result is replaced by a default-constructed AdminData, so a call that
            // succeeds never yields null despite the nullable return type.
            return result ?? new AdminData();
        }
        catch (Exception fe)
        {
            _logger.LogError(fe, fe.Message);
            throw;
        }
    }
}
