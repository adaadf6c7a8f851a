/*
 * Settlement-alert service that builds its own repository from the given context. It returns
 * alerts either as a bindable list or as a plain collection. Reads log any exception and rethrow
 * it. Saving returns a Result built from the exception.
 */
using VELTADEX.DAL;
using VELTADEX.DAL.Repositories;
using VELTADEX.DTO;
using VELTADEX.Entities.Settlements;
using VELTADEX.UTL;
using VELTADEX.UTL.Helper;
using Serilog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace VELTADEX.Services.Settlements
{
    public class SettlementAlertService : BaseAlertService
    {
        private readonly SettlementAlertsRepository _repositoryAlertas;

        private static readonly ILogger log = Log.ForContext<SettlementAlertService>();

        public SettlementAlertService(IGCICoreContext dbContext)
        {
            // The repository is created here on the caller's context rather than injected.
            this._repositoryAlertas = new SettlementAlertsRepository(dbContext);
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
                throw;
            }
        }

        public async Task<ICollection<SettlementAlert>> List()
        {
            try
            {
                return await _repositoryAlertas.List();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        public async Task<IBindingList> FindSettlementAlerts(CondominioKey commonhold)
        {
            try
            {
                // Only the condominium's ID is passed; a null key throws inside the try and is
                // logged and rethrown.
                return await _repositoryAlertas.Find(commonhold.ID);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw;
            }
        }

        public async Task<Result> SaveSettlementAlerts(IBindingList details)
        {
            try
            {
                // Calls the repository's parameterless Save and wraps its return value in a
                // Result.
                return new Result(await _repositoryAlertas.Save());
            }
            catch (Exception ex)
            {
                // The exception goes into the Result directly; nothing is logged here.
                return new Result(ex);
            }

        }
    }
}
