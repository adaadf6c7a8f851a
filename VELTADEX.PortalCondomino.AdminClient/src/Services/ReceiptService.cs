/*
 * Reads a payer's receipts and receipt lines from the main database, with each query scoped to
 * that payer.
 */
using Microsoft.EntityFrameworkCore;
using VELTADEX.PortalCondomino.AdminClient.Data;
using VELTADEX.PortalCondomino.Entities.FinantialRecords;

namespace VELTADEX.PortalCondomino.AdminClient.Services;

public class ReceiptService : IReceiptService
{
    private readonly IGCIContext _db;

    public ReceiptService(IGCIContext db)
    {
        _db = db;
    }

    public IEnumerable<Receipt> GetReceipts(string commonholdId, int holderId, DateTime? from, DateTime? to)
    {
        // Commonhold and payer filter in the database; the optional dates apply in memory over
        // whole days (a to at any hour admits all of that day), newest first, with a null value
        // counting as 0.
        return _db.TRecibo.AsNoTracking()
                  .Where(x => x.CodCondominio == commonholdId && x.CodPagador == holderId)
                  .ToList()
                  .Where(x => (from == null || x.Data >= from.Value.Date) && (to == null || x.Data < to.Value.Date.AddDays(1)))
                  .OrderByDescending(x => x.Data)
                  .Select(x => new Receipt { Id = x.CodRecibo, Number = x.NRecibo, Date = x.Data, Value = x.Valor ?? 0 })
                  .ToList();
    }

    /// <summary>
    /// The receipt's lines with the description of the notice each one pays, when the receipt is
    /// the payer's.
    /// </summary>
    public IEnumerable<ReceiptDetail> GetReceiptDetails(int id, int holderId)
    {
        // The inner join to TRecibo enforces the payer check; the left join to TAviso keeps lines
        // with no matching notice, whose Description stays null, and values map to 0 when null
        // after the rows are read.
        return (from l in _db.TLinhasRecibo.AsNoTracking()
                join r in _db.TRecibo.AsNoTracking() on l.CodRecibo equals r.CodRecibo
                where l.CodRecibo == id && r.CodPagador == holderId
                join a in _db.TAviso.AsNoTracking() on l.CodDoc equals a.CodAviso into notices
                from a in notices.DefaultIfEmpty()
                select new { l.CodRecibo, l.CodDoc, l.TipoDoc, l.Valor, Descricao = a == null ? null : a.Descricao })
               .ToList()
               .Select(x => new ReceiptDetail { ReceiptId = x.CodRecibo, DocumentId = x.CodDoc, DocumentType = x.TipoDoc, Description = x.Descricao, Value = x.Valor ?? 0 })
               .ToList();
    }
}
