/*
 * Sets up a report form for maintenance invoice reports: the constructor stores three services and
 * one licence record, and ProvideReportGenerator passes them to a new
 * MaintenanceInvoiceReportGenerator.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using System.Net.Mail;
using VELTADEX.Maintenance.Client.Reports;
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Interfaces;
using VELTADEX.DAL;
using VELTADEX.Reports.Generators;
using VELTADEX.UIHelpers;

namespace VELTADEX.Views.Maintenance
{
    public class VELTADEXMaintenanceReportForm : VELTADEXReportFormBase<MaintenanceInvoiceReportGenerator>
    {
        /// <summary>
        /// The token source factory goes only to the base type; the entities context is used once
        /// here and is not kept.
        /// </summary>
        public VELTADEXMaintenanceReportForm(Func<CancellationTokenSource> tokenSourceFactory, ICondominioService condominioService, IInterventionService interventionService, IPersistanceHandler persistanceHandler, IGCIEntitiesContext veltadexEntitiesContext) : base(tokenSourceFactory) {
            CondominioService = condominioService;
            InterventionService = interventionService;
            PersistanceHandler = persistanceHandler;
            // FirstOrDefault leaves Licenca null when TLicenca has no rows, and that null is
            // passed to the generator.
            Licenca = veltadexEntitiesContext.TLicenca.FirstOrDefault();
        }

        protected override ReportGeneratorBase ProvideReportGenerator()
        {
            // A new generator is built on each call.
            return new MaintenanceInvoiceReportGenerator(CondominioService, PersistanceHandler, InterventionService, Licenca);
        }

        protected IInterventionService InterventionService { get; private set; }
        protected ICondominioService CondominioService { get; private set; }
        protected IPersistanceHandler PersistanceHandler { get; private set; }
        protected TLicenca Licenca { get; private set; }


    }
}
