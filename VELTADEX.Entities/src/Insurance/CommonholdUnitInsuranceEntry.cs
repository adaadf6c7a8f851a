/*
 * Insurance figures for one unit: permilage, the current capitals and premium, and the new values
 * beside them.
 */
namespace VELTADEX.Entities.Insurance
{
    public class CommonholdUnitInsuranceEntry
    {
        public string Id { get; set; }

        public string UnitName { get; set; }

        public decimal? Permilage { get; set; }

        public decimal? MandatoryCapital { get; set; }

        public decimal? FacCapital { get; set; }

        /// <summary>
        /// Premiums are double while capitals are decimal, so using both in one calculation needs
        /// an explicit conversion.
        /// </summary>
        public double? Premium { get; set; }

        public bool? CollectiveInsurance { get; set; }

        public decimal? NewMandatoryCapital { get; set; }

        public decimal? NewFacCapital { get; set; }

        public double? NewPremium { get; set; }

        public string Actual { get; set; } = "Aut.";
    }
}
