namespace VELTADEX.PortalCondomino.AdminClient.ViewModels;

/// <summary>
/// A line of a payer's current account: a notice adds to the balance, a receipt takes from it.
/// </summary>
public class BalanceViewModel
{
    public DateTime Date { get; set; }
    public string Description { get; set; }
    public decimal Value { get; set; }
    public decimal Balance { get; set; }
}
