/*
 * Settlement states with explicit values, and All at 0 is what an unset field holds.
 */
namespace VELTADEX.Entities.Enums
{
    public enum LiquidationStateEnum
    {
        All = 0,
        Settled = 1,
        NotSettled = 2
    }
}
