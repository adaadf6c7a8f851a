namespace VELTADEX.Maintenance.Client.Contracts
{
    /// <summary>
    /// Documents of the maintenance server, as the maintenance documents receive them; they call none of its members yet.
    /// </summary>
    public interface IMaintenanceDocumentService
    {
    }
}
