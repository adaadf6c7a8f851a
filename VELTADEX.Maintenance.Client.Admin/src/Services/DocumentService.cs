/*
 * Handles document files in the maintenance API, linked to either an intervention or an
 * intervention report. It covers listing, downloading, deleting and uploading. Every request goes
 * through the inherited serviceHelper and apiClient against the /api/admin/documents endpoint.
 * Listing sends the context as a JSON-serialized DocumentIndex, while download and delete send
 * context and contextId as separate parameters with the document id in the path. Read and delete
 * failures throw MaintenanceAPIException. Upload failures come back as a failed Result, except for
 * a bad path, which throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mime;
using System.Threading.Tasks;
using VELTADEX.Maintenance.Client.Admin.Contracts;
using VELTADEX.Maintenance.Entities.Helpers;
using VELTADEX.UTL.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using Serilog;

namespace VELTADEX.Maintenance.Client.Admin.Services
{
    public class DocumentService : BaseMaintenanceService<string, JObject>, IDocumentService
    {
        /// <summary>
        /// Base path shared by every call here; single-document calls append "/{id}".
        /// </summary>
        private readonly string endpoint = "/api/admin/documents";

        /// <summary>
        /// One static logger for the class, tagged with DocumentService as its context; only the
        /// upload methods write to it.
        /// </summary>
        static readonly ILogger log = Log.ForContext(typeof(DocumentService));

        public DocumentService() : base() { }

        public async Task<Dictionary<string, JObject>> ListInterventionAsync(int interventionId, string category)
        {
            var request = await serviceHelper.
                InitializeRequestAsync($"{endpoint}", Method.GET)
                .ConfigureAwait(false);

            // The index goes as one JSON string parameter, e.g.
            // {"Context":"Intervention","ContextId":"42"} for intervention 42; ContextId is always
            // sent as text.
            request.AddParameter("documentIndex", JsonConvert.SerializeObject(new DocumentIndex
            {
                Context = "Intervention",
                ContextId = interventionId.ToString()
            }));
            request.AddParameter("category", category);

            var result = await apiClient.ExecuteGetAsync(request);

            if (!result.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    result.ErrorMessage ?? result.Content);

            // The response is read as a JSON object whose property names become the dictionary
            // keys, each value kept as a JObject.
            return JsonConvert.DeserializeObject<Dictionary<string, JObject>>(result.Content);
        }

        public async Task<Dictionary<string, JObject>> ListReportAsync(int interventionId, int reportId, string category)
        {
            var request = await serviceHelper.
                InitializeRequestAsync($"{endpoint}", Method.GET)
                .ConfigureAwait(false);

            // This lookup is keyed only by reportId under the InterventionReport context.
            request.AddParameter("documentIndex", JsonConvert.SerializeObject(new DocumentIndex
            {
                Context = "InterventionReport",
                ContextId = reportId.ToString()
            }));
            request.AddParameter("category", category);

            var result = await apiClient.ExecuteGetAsync(request);

            if (!result.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    result.ErrorMessage ?? result.Content);

            return JsonConvert.DeserializeObject<Dictionary<string, JObject>>(result.Content);
        }

        public async Task<(byte[] content, string filename)> GetForInterventionAsync(int interventionId, string id, string category)
        {
            var request = await serviceHelper.
                InitializeRequestAsync($"{endpoint}/{id}", Method.GET)
                .ConfigureAwait(false);

            // Unlike listing, a single-document call names its context with plain
            // context/contextId parameters, and the id goes in the URL path.
            request.AddParameter("context", "Intervention");
            request.AddParameter("contextId", interventionId);
            request.AddParameter("category", category);

            var result = await apiClient.ExecuteGetAsync(request);

            if (!result.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    result.ErrorMessage ?? result.Content);

            // The filename comes only from the Content-Disposition header. If that header is
            // absent, First throws InvalidOperationException, and a malformed value makes
            // ContentDisposition throw FormatException.
            ContentDisposition disposition =
                new ContentDisposition(result.Headers.First(x => x.Name.Equals("Content-Disposition", StringComparison.CurrentCultureIgnoreCase)).Value as string);

            string fileName = disposition.FileName;

            // Returns the body as raw bytes, so binary files are not decoded as text.
            return (result.RawBytes, fileName);
        }

        public async Task<(byte[] content, string filename)> GetForInterventionReportAsync(int interventionReportId, string id, string category)
        {
            var request = await serviceHelper.
                InitializeRequestAsync($"{endpoint}/{id}", Method.GET)
                .ConfigureAwait(false);

            request.AddParameter("context", "InterventionReport");
            request.AddParameter("contextId", interventionReportId);
            request.AddParameter("category", category);

            var result = await apiClient.ExecuteGetAsync(request);

            if (!result.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    result.ErrorMessage ?? result.Content);

            ContentDisposition disposition =
                new ContentDisposition(result.Headers.First(x => x.Name.Equals("Content-Disposition", StringComparison.CurrentCultureIgnoreCase)).Value as string);

            string fileName = disposition.FileName;

            return (result.RawBytes, fileName);
        }

        public async Task<bool> DeleteForInterventionAsync(int interventionId, string id, string category)
        {
            var request = await serviceHelper
                .InitializeRequestAsync($"{endpoint}/{id}", Method.DELETE)
                .ConfigureAwait(false);

            request.AddParameter("context", "Intervention");
            request.AddParameter("contextId", interventionId);
            request.AddParameter("category", category);

            // This call is synchronous; only building the request is awaited.
            var result = apiClient.Execute(request);

            if (!result.IsSuccessful)
                throw new MaintenanceAPIException(
                    "Erro ao comunicar com a API de serviços técnicos",
                    result.ErrorMessage ?? result.Content);

            // The delete outcome is the "success" field of the JSON body, not the HTTP status,
            // which has already been checked above; a body that is not JSON makes Parse throw.
            var json = JObject.Parse(result.Content);
            return json.Value<bool>("success");
        }

        public async Task<Result> CreateInterventionAsync(string filepath, int interventionId)
        {
            // This check runs before the try block, so an empty path or a file that does not exist
            // raises ArgumentNullException to the caller instead of a failed Result.
            if (string.IsNullOrEmpty(filepath) || !File.Exists(filepath))
                throw new ArgumentNullException(nameof(filepath));

            // From here on, any exception, such as a read error or a request failure, is logged
            // and turned into a failed Result.
            try
            {
                byte[] bytes = File.ReadAllBytes(filepath);

                var category = GetCategory(filepath);

                var request = await serviceHelper
                    .InitializeRequestAsync($"{endpoint}", Method.GET, string.Empty)
                    .ConfigureAwait(false);

                // The whole file is read into memory and sent as the multipart part "file" under
                // its own name, with a generic binary content type. The category is taken from the
                // file extension.
                request.AddFile("file", bytes, Path.GetFileName(filepath), "application/octet-stream");
                request.AddParameter("category", category);
                request.AddParameter("index", JsonConvert.SerializeObject(new DocumentIndex
                {
                    Context = "Intervention",
                    ContextId = interventionId.ToString()
                }));

                // The request is sent through ExecutePostAsync.
                var result = await apiClient.ExecutePostAsync(request);

                // The failure message falls back in order: transport error, then response body,
                // then the fixed Portuguese text.
                if (!result.IsSuccessful)
                    return new Result
                    {
                        Success = false,
                        Message = result.ErrorMessage ?? result.Content ?? "Erro ao comunicar com a API de serviços técnicos"
                    };

                // On success the raw response body is returned unparsed in RelatedData.
                return new Result
                {
                    Success = true,
                    RelatedData = result.Content
                };
            }
            catch (Exception ex)
            {
                // Logs the exception with its stack before reducing it to just its message in the
                // Result.
                log.Error(ex, "InterventionDocument creation");

                return new Result
                {
                    Success = false,
                    Message = ex.Message
                };
            }
        }

        /// <summary>
        /// Same upload flow as CreateInterventionAsync, with the index context set to
        /// InterventionReport and the report id.
        /// </summary>
        public async Task<Result> CreateInterventionReportAsync(string filepath, int interventionReportId)
        {
            if (string.IsNullOrEmpty(filepath) || !File.Exists(filepath))
                throw new ArgumentNullException(nameof(filepath));

            try
            {
                byte[] bytes = File.ReadAllBytes(filepath);

                var category = GetCategory(filepath);

                var request = await serviceHelper
                    .InitializeRequestAsync("/api/admin/documents", Method.GET)
                    .ConfigureAwait(false);

                request.AddFile("file", bytes, Path.GetFileName(filepath), "application/octet-stream");
                request.AddParameter("category", category);
                request.AddParameter("index", JsonConvert.SerializeObject(new DocumentIndex
                {
                    Context = "InterventionReport",
                    ContextId = interventionReportId.ToString()
                }));

                var result = await apiClient.ExecutePostAsync(request);

                if (!result.IsSuccessful)
                    return new Result
                    {
                        Success = false,
                        Message = result.ErrorMessage ?? result.Content ?? "Erro ao comunicar com a API de serviços técnicos"
                    };

                return new Result
                {
                    Success = true,
                    RelatedData = result.Content
                };
            }
            catch (Exception ex)
            {
                log.Error(ex, "InterventionDocument get report");

                return new Result
                {
                    Success = false,
                    Message = ex.Message
                };
            }
        }

        /// <summary>
        /// Sorts files into two categories by extension. Example: "Photo.JPG" gives ".jpg" after
        /// lowercasing and returns "Images"; "report.pdf" or a name with no extension, whose
        /// extension is "", returns "Documents".
        /// </summary>
        private string GetCategory(string fileName)
        {
            var imgExtensions = new List<string>();
            imgExtensions.Add(".jpg");
            imgExtensions.Add(".jpeg");
            imgExtensions.Add(".bmp");
            imgExtensions.Add(".png");
            imgExtensions.Add(".gif");
            imgExtensions.Add(".tif");
            imgExtensions.Add(".tiff");

            // The null-conditional keeps a null name from throwing here; a null extension matches
            // nothing and falls through to "Documents".
            var extension = Path.GetExtension(fileName)?.ToLowerInvariant();

            if (imgExtensions.Contains(extension))
                return "Images";

            return "Documents";
        }
    }
}
