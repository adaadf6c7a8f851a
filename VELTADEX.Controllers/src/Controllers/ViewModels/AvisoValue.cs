/*
 * Carries one decimal value with its description for a unit, holder and commonhold.
 */
namespace VELTADEX.Controllers.ViewModels
{
    public class AvisoValue
    {
        public string UnitId { get; set; }

        public int HolderId { get; set; }

        public string CommonholdId { get; set; }

        public string Description { get; set; }

        public decimal Value { get; set; }
    }
}
