/*
 * Returns the path of the filled NorviLix copy only when copying its template and filling the
 * NorviLix table both succeed. In every other case, including after an exception that is logged
 * and not rethrown, it returns an empty string.
 */
using DocumentFormat.OpenXml.Packaging;
using log4net;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using VELTADEX.Documents.Contracts;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;

namespace VELTADEX.Maintenance.Client.Documents.TemplateBuilders
{
    /// <summary>
    /// Builds the NorviLix document: copies its template, then fills the NorviLix table using the same
    /// filter.
    /// </summary>
    public class NorviLix : IMaintenanceTemplateBuilder
    {
        private readonly MaintenanceTemplateBuilder templateBuilder;

        private static readonly ILog log = LogManager.GetLogger(typeof(NorviLix));

        public NorviLix(MaintenanceTemplateBuilder templateBuilder)
        {
            this.templateBuilder = templateBuilder;
        }

        public async Task<string> CreateDocumentAsync(SearchFilter filtro)
        {
            string ret = string.Empty;

            try
            {
                string sourceFile;

                // With no extra name values, the file name falls back to a timestamp, giving
                // NorviLix_<timestamp>.docx under the ReportOutputPath setting.
                if (MaintenancePathBuilder.CreateFileFromTemplate(
                    MaintenanceDocumentContext.NorviLix,
                    @"Templates\NorviLix.docx",
                    out sourceFile))
                {
                    // Only the NorviLix table is requested. It is keyed by the static
                    // MaintenanceSupportedTables instance and given the same filter as the
                    // document.
                    if (await templateBuilder.Build(sourceFile, filtro,
                        new Dictionary<MaintenanceTableBuilder.MaintenanceSupportedTables, SearchFilter>()
                        { { MaintenanceTableBuilder.MaintenanceSupportedTables.NorviLix, filtro } }))
                    {
                        // Set only after Build reports success; otherwise the empty string from
                        // the start is returned.
                        ret = sourceFile;
                    }
                }
            }
            catch (Exception ex)
            {
                if (log.IsFatalEnabled) { log.Fatal(ex); }
            }

            return ret;
        }
    }
}
