/*
 * Flat row for listing a commonhold's bank accounts, with a non-null balance and an optional
 * account type and main-account flag.
 */
namespace VELTADEX.Entities.Bank
{
    public class CommonholdAccountListVM
    {
        public int AccountId { get; set; }

        public string Bank { get; set; }
        public string Account { get; set; }
        public string Phones { get; set; }
        public decimal Balance { get; set; }
        public int? AccountType { get; set; }
        public bool? MainAccount { get; set; }
    }
}
