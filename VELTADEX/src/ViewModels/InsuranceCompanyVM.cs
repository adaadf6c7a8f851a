namespace VELTADEX.ViewModels
{
    /// <summary>
    /// View Model of Insurance Company
    /// </summary>
    public class InsuranceCompanyVM
    {
        /// <summary>
        /// Identifier and display name of an insurance company.
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
