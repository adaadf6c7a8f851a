/*
 * Flat row shape for one intervention: its id, commonhold name, priority id and label, status, age
 * in days and observations.
 */
namespace VELTADEX.Tasks.Models
{
    public class InterventionListViewModel
    {
        public int Id { get; set; }
        public string Commonhold { get; set; }
        public int PriorityId { get; set; }
        public string Priority { get; set; }
        public string Status { get; set; }
        public int AgeInDays { get; set; }
        public string Observations { get; set; }
    }
}
