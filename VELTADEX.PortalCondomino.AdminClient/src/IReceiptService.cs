using VELTADEX.PortalCondomino.Entities.FinantialRecords;

namespace VELTADEX.PortalCondomino.AdminClient;

public interface IReceiptService
{
    /// <summary>The payer's receipts in the commonhold, dated from..to (days included) when given.</summary>
    IEnumerable<Receipt> GetReceipts(string commonholdId, int holderId, DateTime? from, DateTime? to);

    /// <summary>The lines of the payer's receipt; none when the receipt is another payer's.</summary>
    IEnumerable<ReceiptDetail> GetReceiptDetails(int id, int holderId);
}
