/*
 * An expense line: category, description, amount, and a payment date that may be null.
 */
namespace VELTADEX.PortalCondomino.AdminClient.ViewModels;

public class ExpenseViewModel
{
    public string Category { get; set; }
    public string Description { get; set; }
    public decimal Value { get; set; }
    public DateTime? PaymentDate { get; set; }
}
