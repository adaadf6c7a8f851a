/*
 * Common shape of lookup rows: an integer Id and a Description. ChargeStatus and SettlementType
 * implement it.
 */
namespace VELTADEX.Entities.Interfaces
{
    public interface IEnumTable
    {
        int Id { get; set; }

        string Description { get; set; }
    }
}
