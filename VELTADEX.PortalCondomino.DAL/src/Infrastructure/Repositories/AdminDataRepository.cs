using Microsoft.EntityFrameworkCore;
using VELTADEX.PortalCondomino.Entities;
using VELTADEX.PortalCondomino.Infrastructure.Models;

namespace VELTADEX.PortalCondomino.Infrastructure.Repositories;

public class AdminDataRepository
{
    private readonly IAuthContext _dbContext;

    public AdminDataRepository(IAuthContext dbContext)
    {
        _dbContext = dbContext;
    }

    /// <summary>
    /// The first AdminData row, or null when the table is empty.
    /// </summary>
    public async Task<AdminData?> GetAsync()
    {
        return await _dbContext.AdminData.AsNoTracking().FirstOrDefaultAsync().ConfigureAwait(false);
    }
}
