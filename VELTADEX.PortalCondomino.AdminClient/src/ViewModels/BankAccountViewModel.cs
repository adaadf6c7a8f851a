namespace VELTADEX.PortalCondomino.AdminClient.ViewModels;

/// <summary>
/// The main bank account of a commonhold.
/// </summary>
public class BankAccountViewModel
{
    public string Bank { get; set; }
    public string AccountHolder { get; set; }
    public string AccountNumber { get; set; }
    public string Iban { get; set; }
}
