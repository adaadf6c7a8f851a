/*
 * Exposes settlement alert logs through a repository built on the supplied database context. Reads
 * come back as a bindable list, and saves report success or failure as a Result.
 */
using VELTADEX.DAL;
using VELTADEX.DAL.Repositories;
using VELTADEX.Entities.Settlements;
using VELTADEX.UTL.Helper;
using System.ComponentModel;
using System.Threading.Tasks;
using VELTADEX.UTL;
using Serilog;
using System;
using System.Data;


namespace VELTADEX.Services.Settlements
{
    public  class SettlementAlertLogService : BaseAlertService
    {
        private static readonly ILogger log = Log.ForContext(typeof(SettlementAlertLogService));

        private readonly SettlementAlertLogsRepository _repositoryAlertas;

        public SettlementAlertLogService(IGCICoreContext dbContext)
        {
            _repositoryAlertas = new SettlementAlertLogsRepository(dbContext);
        }

       

        public async Task<IBindingList> GetAll()
        {
            try
            {
                return await _repositoryAlertas.GetData();

            }
            catch (Exception ex)
            {
                log.Error(ex);
                // The exception is logged and then rethrown with its original stack trace, so
                // callers still see the failure.
                throw;
            }
        }

        public async Task<Result> SaveSettlementAlerts(IBindingList details)
        {
            try
            {
                Boolean resultado = await this._repositoryAlertas.Save();

                return new Result(resultado);
            }
            catch (Exception ex)
            {
                // Unlike GetAll, failures are returned inside a Result instead of being thrown,
                // and they are not logged here.
                return new Result(ex);
            }
        }


    }
}
