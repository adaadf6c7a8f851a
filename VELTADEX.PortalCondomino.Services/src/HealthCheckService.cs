/*
 * Reports whether the admin data store answers: PingAsync reads through the repository and returns
 * true only when a non-null result comes back. Any exception is logged and becomes false instead
 * of propagating.
 */
using VELTADEX.PortalCondomino.Infrastructure.Repositories;
using Microsoft.Extensions.Logging;

namespace VELTADEX.PortalCondomino.Services;

public class HealthCheckService
{
    private readonly ILogger<HealthCheckService> _logger;
    private readonly AdminDataRepository _repo;

    public HealthCheckService(ILogger<HealthCheckService> logger, AdminDataRepository repository)
    {
        _logger = logger;
        _repo = repository;
    }

    public async Task<bool> PingAsync()
    {
        try
        {
            var result = await _repo.GetAsync().ConfigureAwait(false);
            return result is not null;
        }
        catch (Exception fe)
        {
            _logger.LogError(fe, fe.Message);
            return false; 
        }
    }
}
