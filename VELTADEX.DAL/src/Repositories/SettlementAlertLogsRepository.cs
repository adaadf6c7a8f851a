using VELTADEX.Entities.Settlements;

namespace VELTADEX.DAL.Repositories
{
    /// <summary>
    /// The settlement alert logs as a bindable list; Save writes what the shared context tracks.
    /// </summary>
    public class SettlementAlertLogsRepository : ObservableRepository<SettlementAlertLog>
    {
        public SettlementAlertLogsRepository(IGCICoreContext dbContext) : base(dbContext)
        {
        }
    }
}
