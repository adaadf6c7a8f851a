namespace VELTADEX.PortalCondomino.Entities.Jobs;

/// <summary>
/// A queued job of the main database (jobs.schedule, as the desktop's VELTADEX.UTL.Models.JobSchedule):
/// the tasks program sends the queued e-mails.
/// </summary>
public class JobSchedule
{
    public int Id { get; set; }
    public string Type { get; set; }
    public string Description { get; set; }
    public int Priority { get; set; }
    public int MaxRetries { get; set; }
    public int Retries { get; set; }
    public bool Completed { get; set; }
    public string SerializedObject { get; set; }
    public DateTime CreatedOn { get; set; }
    public string CreatedBy { get; set; }
    public DateTime? ScheduledTo { get; set; }
    public DateTime? FirstSentOn { get; set; }
    public DateTime? LastSentOn { get; set; }
}
