/*
 * Fills a Word template for an external intervention report. Build first loads the report and its
 * commonhold through the two services and flattens them into a string dictionary. It wraps that
 * dictionary in a MaintenanceVariableSolver, then passes string-keyed table searches to the base
 * class's ProcessDocument. Complex content-control blocks are never handled here.
 */
using VELTADEX.Entities.Search;
using VELTADEX.Maintenance.Client.Contracts;
using VELTADEX.Maintenance.Entities.EntityModels;
using VELTADEX.Documents.Contracts;
using log4net;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VELTADEX.Maintenance.Client.Documents.Solvers;
using static VELTADEX.Maintenance.Client.Documents.TemplateBuilders.MaintenanceTableBuilder;
using DocumentFormat.OpenXml.Wordprocessing;
using VELTADEX.Contracts;
using VELTADEX.Interfaces;

namespace VELTADEX.Maintenance.Client.Documents.TemplateBuilders
{
    public class MaintenanceTemplateBuilder : TemplateBuilderBase
    {
        private readonly IInterventionService interventionService;
        private readonly ICondominioService condominioService;

        private static readonly ILog log = LogManager.GetLogger(typeof(MaintenanceTemplateBuilder));

        public MaintenanceTemplateBuilder(MaintenanceTableBuilder tableBuilder, IInterventionService interventionService, ICondominioService condominioService) : base(tableBuilder)
        {
            this.interventionService = interventionService;
            this.condominioService = condominioService;
        }
        public async Task<bool> Build(string fullPath, SearchFilter mainSearch, Dictionary<MaintenanceSupportedTables, SearchFilter> tableSearches, Dictionary<string, string> inputData = null)
        {
            var data = await this.GetData(mainSearch, inputData);
            // GetData has already merged the client inputData into data, so the solver gets one
            // dictionary.
            var solver = new MaintenanceVariableSolver(mainSearch, data);
            // Base ProcessDocument takes string keys, so each MaintenanceSupportedTables key is
            // cast; ToDictionary throws if two keys cast to the same string.
            var adjustedTableSearches = tableSearches.ToDictionary(x => (string)x.Key, x => x.Value);
            return await base.ProcessDocument(solver, fullPath, adjustedTableSearches);
        }

        private async Task<Dictionary<string, string>> GetData(SearchFilter filter, Dictionary<string, string> inputData)
        {
            var ret = new Dictionary<string, string>();

            int interventionId = filter.GetFilter<int>("interventionId");
            int externalInterventionId = filter.GetFilter<int>("externalInterventionId");

            InterventionExternalReportEntityModel report = await this.interventionService.GetExternalInvoiceAsync(interventionId, externalInterventionId);

            // Empty lists sum to zero. Example: materials 12.50 and services 30.00 give a total of
            // 42.50, written below in the current culture's currency format with two decimals.
            var materialsTotal = report.Materials.Sum(x => x.Value);
            var servicesTotal = report.Services.Sum(x => x.Value);
            var total = materialsTotal + servicesTotal;

            var condominio = await this.condominioService.GetCondominioAsync(report.CommonholdId);

            // Add throws on a duplicate key; these fixed keys are distinct, and the client keys
            // below are prefixed so they cannot collide with them.
            ret.Add($"Commonhold.Name", condominio.Key.Nome);
            ret.Add($"Commonhold.Id", condominio.Key.ID);
            ret.Add($"Commonhold.Address", condominio.Morada);
            ret.Add($"Intervention.ReportId", report.Id.ToString());
            ret.Add($"Intervention.Id", report.InterventionId.ToString());
            ret.Add($"Intervention.CreatedOn", report.CreatedOn.ToFullDate());
            ret.Add($"Intervention.DateStart", report.DateStart.ToFullDate());
            ret.Add($"Intervention.InitialObservations", report.InitialObservations);
            ret.Add($"Intervention.Observation", report.Observations);
            ret.Add($"Intervention.MaterialsTotal", materialsTotal.ToString("C2"));
            ret.Add($"Intervention.ServicesTotal", servicesTotal.ToString("C2"));
            ret.Add($"Intervention.Total", total.ToString("C2"));
            


            // optional data from client
            if (inputData != null)
            {
                foreach (var kvp in inputData)
                {
                    // The ".." prefix keeps client keys apart from the fixed ones, so a client key
                    // "Commonhold.Name" is stored as "..Commonhold.Name".
                    ret.Add($"..{kvp.Key}", kvp.Value);
                }
            }
            return ret;
        }

        /// <summary>
        /// Declines every complex block: output is set to null and false is returned, whatever the
        /// block holds.
        /// </summary>
        protected override bool ProcessComplexExtension(SdtElement complexStdBlock, Body body, IVariableSolver solver, out SdtBlock output)
        {
            output = null;
            return false;
        }
    }
}
