/*
 * Holds five int document counters, and each defaults to 0 until set.
 */
namespace VELTADEX.Entities.Commonholds
{
    public class CommonholdNumbering
    {
        public int NWarnings { get; set; }
        public int NReceipt { get; set; }
        public int NCredit { get; set; }
        public int NExpense { get; set; }
        public int NRevenue { get; set; }
    }
}
