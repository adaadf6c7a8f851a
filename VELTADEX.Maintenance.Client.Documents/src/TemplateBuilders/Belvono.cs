/*
 * Returns the path of the filled Belvono copy only when both the template copy and the table fill
 * succeed. If either step fails, or an exception is thrown (it is logged and not rethrown), the
 * caller gets an empty string.
 */
using DocumentFormat.OpenXml.Packaging;
using log4net;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using VELTADEX.Documents.Contracts;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;
using VELTADEX.Maintenance.Client.Contracts;

namespace VELTADEX.Maintenance.Client.Documents.TemplateBuilders
{
    /// <summary>
    /// Builds the Belvono document: copies its template, then fills the Belvono table using the
    /// same filter.
    /// </summary>
    public class Belvono : IMaintenanceTemplateBuilder
    {
        private readonly MaintenanceTemplateBuilder templateBuilder;
        private readonly IMaintenanceDocumentService documentService;

        private static readonly ILog log = LogManager.GetLogger(typeof(Belvono));

        public Belvono(MaintenanceTemplateBuilder templateBuilder,
            IMaintenanceDocumentService documentService)
        {
            this.templateBuilder = templateBuilder;
            this.documentService = documentService;
        }

        public async Task<string> CreateDocumentAsync(SearchFilter filtro)
        {
            string ret = string.Empty;

            try
            {
                string sourceFile;

                // No name values are passed, so GenerateFileName falls back to a timestamp and the
                // copy is named Belvono_<timestamp>.docx under the ReportOutputPath setting.
                if (MaintenancePathBuilder.CreateFileFromTemplate(
                    MaintenanceDocumentContext.Belvono,
                    @"Templates\Belvono.docx",
                    out sourceFile))
                {
                    // Only the Belvono table is requested, and the caller's filter is passed both
                    // as the document filter and as that table's filter.
                    if (await templateBuilder.Build(sourceFile, filtro,
                        new Dictionary<MaintenanceTableBuilder.MaintenanceSupportedTables, SearchFilter>()
                        { { MaintenanceTableBuilder.MaintenanceSupportedTables.Belvono, filtro } }))
                    {
                        // Reached only when Build reports success; a false result leaves ret
                        // empty.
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
