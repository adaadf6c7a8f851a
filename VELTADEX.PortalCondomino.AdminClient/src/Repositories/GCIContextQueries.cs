using Microsoft.EntityFrameworkCore;
using VELTADEX.PortalCondomino.AdminClient.Data;
using VELTADEX.PortalCondomino.Entities.Holders;

namespace VELTADEX.PortalCondomino.AdminClient.Repositories;

/// <summary>
/// Reads of the payers shared by the holder service and the access requests.
/// </summary>
public static class GCIContextQueries
{
    /// <summary>
    /// The payer with this VAT number, or null.
    /// </summary>
    public static TPagador FindPayerByVat(this IGCIContext db, string vatNumber)
    {
        return db.TPagador.AsNoTracking().FirstOrDefault(x => x.NContribuinte == vatNumber);
    }

    /// <summary>
    /// The units the payer pays for today: no end date, or one not yet past.
    /// </summary>
    public static List<PagadoresCondominio> CurrentUnits(this IGCIContext db, int holderId)
    {
        return db.PagadoresCondominio.AsNoTracking()
                 .Where(x => x.CodPagador == holderId)
                 .ToList()
                 .Where(x => x.DataFim == null || x.DataFim >= DateTime.Today)
                 .ToList();
    }
}
