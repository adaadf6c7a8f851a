namespace VELTADEX.Resources.Strings
{
    /// <summary>
    /// Display text of each VELTADEX.Enums.BankAccountType value, keyed by the value's name (BankAccountType.resx).
    /// </summary>
    internal class BankAccountType
    {
    }
}
