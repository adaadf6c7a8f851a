/*
 * Finds the date of a commonhold's last ordinary assembly by loading its assemblies and taking the
 * latest date in memory.
 */
using Microsoft.EntityFrameworkCore;
using VELTADEX.PortalCondomino.AdminClient.Data;

namespace VELTADEX.PortalCondomino.AdminClient.Services;

public class AssemblyService : IAssemblyService
{
    private readonly IGCIContext _db;

    public AssemblyService(IGCIContext db)
    {
        _db = db;
    }

    public async Task<DateTime> GetLastApprovalDateAsync(string commonholdId)
    {
        // Extraordinaria != true keeps rows where it is false or null.
        var assemblies = await _db.TAssembleia.AsNoTracking()
                                  .Where(x => x.CodCondominio == commonholdId && x.Extraordinaria != true)
                                  .ToListAsync().ConfigureAwait(false);
        // Undated rows are dropped; DefaultIfEmpty makes Max return DateTime.MinValue instead of
        // throwing when none are left.
        return assemblies.Where(x => x.Data != null).Select(x => x.Data.Value).DefaultIfEmpty(DateTime.MinValue).Max();
    }
}
