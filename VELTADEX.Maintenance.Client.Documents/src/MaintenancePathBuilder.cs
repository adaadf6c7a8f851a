using log4net;
using System;
using System.IO;
using System.Reflection;
using VELTADEX.UTL;

namespace VELTADEX.Maintenance.Client.Documents
{
    /// <summary>
    /// Helper to manage maintenance report files
    /// </summary>
    public class MaintenancePathBuilder
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(MaintenancePathBuilder));

        /// <summary>
        /// Generates the default filename for the given parameters
        /// </summary>
        /// <param name="context">Document context</param>
        /// <param name="values">Parameter to build the filename</param>
        public static string GenerateFileName(MaintenanceDocumentContext context, params string[] values)
        {
            // With no values the join is empty and the name falls back to the current time.
            string paramPart = string.Join(
                "_",
                values).Trim();

            if (string.IsNullOrEmpty(paramPart))
            {
                paramPart = DateTime.Now.ToString("yyyy.MM.dd.HH.mm.sss");
            }

            // For example, the Belvono context with values "12" and "7" gives
            // "Belvono_12_7.docx".
            return $"{context.ToString()}_{paramPart}.docx";
        }

        /// <summary>
        /// Creates a copy of the given report template to a generated destination
        /// </summary>
        /// <param name="context">Document context</param>
        /// <param name="template">Template filepath</param>
        /// <param name="filepath">New document filepath</param>
        /// <param name="values">Parameter to build the filename</param>
        /// <returns>Success</returns>
        public static bool CreateFileFromTemplate(MaintenanceDocumentContext context, string template, out string filepath, params string[] values)
        {
            filepath = null;

            try
            {
                // An existing file at the output path is overwritten by the copy below.
                filepath = MaintenancePathBuilder.GetFullReportPath(GenerateFileName(context, values));

                // The template path is resolved against the directory of this assembly, not the
                // current working directory.
                var uri = new Uri(Assembly.GetExecutingAssembly().CodeBase);

                File.Copy(Path.Combine(
                    Path.GetDirectoryName(Uri.UnescapeDataString(uri.AbsolutePath)),
                    template.Replace('\\', Path.DirectorySeparatorChar)),
                    filepath,
                    true);

                return true;
            }
            catch (Exception ex)
            {
                // Any failure, including a missing template or a missing output setting, is logged
                // and reported as false with filepath possibly still set.
                if (log.IsFatalEnabled) { log.Fatal(ex); }

                return false;
            }
        }

        private static string GetFullReportPath(string filename)
        {
            if (!string.IsNullOrWhiteSpace(filename))
            {
                return Path.Combine(Settings.GetAppSettingDB<string>("ReportOutputPath"), filename);
            }
            return string.Empty;
        }
    }
}
