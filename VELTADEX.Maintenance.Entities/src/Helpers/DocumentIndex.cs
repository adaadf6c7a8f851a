namespace VELTADEX.Maintenance.Entities.Helpers
{
    /// <summary>
    /// Names what a document belongs to: Context "Intervention" or "InterventionReport" and the id of that record.
    /// </summary>
    public class DocumentIndex
    {
        public string Context { get; set; }
        public string ContextId { get; set; }
    }
}
