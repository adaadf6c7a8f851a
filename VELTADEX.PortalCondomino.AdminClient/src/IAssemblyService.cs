namespace VELTADEX.PortalCondomino.AdminClient;

public interface IAssemblyService
{
    /// <summary>
    /// The date of the last ordinary assembly, which approves the accounts; DateTime.MinValue when
    /// there was none.
    /// </summary>
    Task<DateTime> GetLastApprovalDateAsync(string commonholdId);
}
