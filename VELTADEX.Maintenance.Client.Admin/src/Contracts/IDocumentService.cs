/*
 * Declares the document operations for interventions and their reports: upload from a file path,
 * read back as raw bytes with a file name, delete, and list as JSON objects keyed by string, each
 * scoped by a category string.
 */
using VELTADEX.UTL.Helper;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.Maintenance.Client.Admin.Contracts
{
    public interface IDocumentService
    {
        Task<Result> CreateInterventionAsync(string filepath, int interventionId);
        Task<Result> CreateInterventionReportAsync(string filepath, int interventionReportId);
        Task<bool> DeleteForInterventionAsync(int interventionId, string id, string category);
        Task<(byte[] content, string filename)> GetForInterventionAsync(int interventionId, string id, string category);
        Task<(byte[] content, string filename)> GetForInterventionReportAsync(int interventionReportId, string id, string category);
        Task<Dictionary<string, JObject>> ListInterventionAsync(int interventionId, string category);
        /// <summary>
        /// Takes both an intervention id and a report id, unlike the single-id report methods
        /// above.
        /// </summary>
        Task<Dictionary<string, JObject>> ListReportAsync(int interventionId, int reportId, string category);
    }
}
