// Stands for Microsoft.Reporting.WinForms.LocalReport (the RDLC renderer, served by no registry): the
// report definition file must exist; Render("PDF") writes a plain PDF that lists the report's name,
// its parameters and the rows of each data source (public properties of each item, or DataTable rows).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Render ignores the RDLC layout that the real LocalReport renders: once the definition file
    /// exists, PlainPdf gets the file's name, the parameters and one line per data row.
    /// </summary>
    public sealed class LocalReport : IDisposable
    {
        private readonly List<ReportParameter> _parameters = new List<ReportParameter>();

        public string ReportPath { get; set; }

        public bool EnableExternalImages { get; set; }

        public ReportDataSourceCollection DataSources { get; } = new ReportDataSourceCollection();

        /// <summary>A parameter set again under the same name replaces the earlier one.</summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            // Any name is kept here, while the real LocalReport throws for a parameter the report
            // does not define.
            foreach (var parameter in parameters)
            {
                _parameters.RemoveAll(p => p.Name == parameter.Name);
                _parameters.Add(parameter);
            }
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
            out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            // The real LocalReport also renders Excel, Word and Image.
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException($"Render format '{format}' is not supported; only PDF is.");
            if (!File.Exists(ReportPath))
                throw new FileNotFoundException("Report definition not found.", ReportPath);

            var lines = new List<PlainPdf.Line> { new PlainPdf.Line(Path.GetFileNameWithoutExtension(ReportPath), true) };
            if (_parameters.Count > 0)
            {
                lines.Add(new PlainPdf.Line("Parâmetros", true));
                lines.AddRange(_parameters.Select(p => new PlainPdf.Line($"{p.Name}: {string.Join(", ", p.Values.Cast<string>())}")));
            }
            foreach (var source in DataSources)
            {
                var rows = Rows(source.Value).ToList();
                lines.Add(new PlainPdf.Line($"{source.Name} ({rows.Count})", true));
                lines.AddRange(rows.Select(r => new PlainPdf.Line(r)));
            }

            mimeType = "application/pdf";
            encoding = null;
            fileNameExtension = "pdf";
            streams = new string[0];
            warnings = new Warning[0];
            return PlainPdf.Write(lines, Inches(deviceInfo, "PageWidth", 8.27), Inches(deviceInfo, "PageHeight", 11.69),
                Inches(deviceInfo, "MarginLeft", 0.5), Inches(deviceInfo, "MarginTop", 0.5));
        }

        public void Dispose()
        {
        }

        private static IEnumerable<string> Rows(object value)
        {
            if (value is DataTable table)
            {
                foreach (DataRow row in table.Rows)
                    yield return string.Join("; ", table.Columns.Cast<DataColumn>().Select(c => $"{c.ColumnName}: {Text(row[c])}"));
            }
            else if (value is IEnumerable items)
            {
                foreach (var item in items)
                {
                    if (item == null || item is string || item.GetType().IsPrimitive)
                    {
                        yield return Text(item);
                        continue;
                    }
                    var properties = item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                        .Where(p => p.CanRead && p.GetIndexParameters().Length == 0);
                    yield return string.Join("; ", properties.Select(p => $"{p.Name}: {Text(p.GetValue(item))}"));
                }
            }
        }

        private static string Text(object value) =>
            value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);

        /// <summary>A size of the device info (e.g. &lt;PageWidth&gt;8.3in&lt;/PageWidth&gt;) in points.</summary>
        private static double Inches(string deviceInfo, string element, double fallback)
        {
            // Only sizes in inches are read, so a size in cm, which the real renderer takes, falls
            // back to the default.
            var match = Regex.Match(deviceInfo ?? string.Empty, $"<{element}>([0-9.]+)in</{element}>");
            return 72 * (match.Success ? double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture) : fallback);
        }
    }
}
