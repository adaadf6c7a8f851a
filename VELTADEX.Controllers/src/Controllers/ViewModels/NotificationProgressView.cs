/*
 * Holds the four email job counts that GetProgressEmails fills in.
 */
namespace VELTADEX.Controllers.ViewModels
{
    public class NotificationProgressView
    {
        public int Scheduled { get; set; }

        public int Pending { get; set; }

        public int PriorityPending { get; set; }

        public int Error { get; set; }
    }
}
