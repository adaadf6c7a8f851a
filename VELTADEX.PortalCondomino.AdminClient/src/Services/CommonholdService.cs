/*
 * Reads one commonhold by its code and maps the row into the Commonhold model inside the query, so
 * only the four mapped columns are selected.
 */
using Microsoft.EntityFrameworkCore;
using VELTADEX.PortalCondomino.AdminClient.Data;
using VELTADEX.PortalCondomino.AdminClient.Models;

namespace VELTADEX.PortalCondomino.AdminClient.Services;

public class CommonholdService : ICommonholdService
{
    private readonly IGCIContext _db;

    public CommonholdService(IGCIContext db)
    {
        _db = db;
    }

    public Commonhold GetCommonhold(string id)
    {
        return _db.TCondominio.AsNoTracking()
                  .Where(x => x.CodCondominio == id)
                  .Select(x => new Commonhold { Id = x.CodCondominio, Name = x.Nome, VATNumber = x.NContribuinte, Address = x.Morada })
                  .FirstOrDefault();
    }
}
