// Part of the Microsoft.Reporting.WinForms stand-in (the RDLC renderer, served by no registry): writes
// lines of text as a plain PDF 1.4 in Helvetica (WinAnsi), wrapping long lines and breaking pages.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Write wraps the lines at spaces by a character count estimated from the page width rather
    /// than by measured glyph widths, and starts a new page after a fixed number of lines (no lines
    /// still give one empty page). It then numbers the catalog, the page tree, two Helvetica fonts
    /// and each page with its content stream, and ends with the cross-reference table of their byte
    /// offsets.
    /// </summary>
    internal static class PlainPdf
    {
        private const double FontSize = 9, Leading = 12;

        internal sealed class Line
        {
            public Line(string text, bool bold = false)
            {
                Text = text ?? string.Empty;
                Bold = bold;
            }

            public string Text { get; }
            public bool Bold { get; }
        }

        /// <summary>Sizes are in points.</summary>
        public static byte[] Write(IEnumerable<Line> lines, double width, double height, double marginLeft, double marginTop)
        {
            // Helvetica averages about half the font size per character.
            int perLine = Math.Max(10, (int)((width - 2 * marginLeft) / (FontSize * 0.55)));
            int perPage = Math.Max(1, (int)((height - 2 * marginTop) / Leading));
            var wrapped = lines.SelectMany(l => Wrap(l.Text, perLine).Select(t => new Line(t, l.Bold))).ToList();
            var pages = new List<List<Line>>();
            for (int i = 0; i < wrapped.Count || pages.Count == 0; i += perPage)
                pages.Add(wrapped.Skip(i).Take(perPage).ToList());

            // Objects: 1 catalog, 2 page tree, 3 and 4 fonts, then a page and its content per page.
            var objects = new List<byte[]>
            {
                Ascii("<< /Type /Catalog /Pages 2 0 R >>"),
                Ascii($"<< /Type /Pages /Kids [{string.Join(" ", pages.Select((p, i) => $"{5 + 2 * i} 0 R"))}] /Count {pages.Count} >>"),
                Ascii("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"),
                Ascii("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold /Encoding /WinAnsiEncoding >>"),
            };
            foreach (var page in pages)
            {
                var content = new MemoryStream();
                double y = height - marginTop - FontSize;
                foreach (var line in page)
                {
                    content.Write(Ascii($"BT /{(line.Bold ? "F2" : "F1")} {N(FontSize)} Tf {N(marginLeft)} {N(y)} Td ("));
                    content.Write(WinAnsi(line.Text));
                    content.Write(Ascii(") Tj ET\n"));
                    y -= Leading;
                }
                objects.Add(Ascii($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {N(width)} {N(height)}] " +
                    $"/Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents {objects.Count + 2} 0 R >>"));
                objects.Add(Ascii($"<< /Length {content.Length} >>\nstream\n").Concat(content.ToArray()).Concat(Ascii("\nendstream")).ToArray());
            }

            var pdf = new MemoryStream();
            pdf.Write(Ascii("%PDF-1.4\n"));
            var offsets = new List<long>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Position);
                pdf.Write(Ascii($"{i + 1} 0 obj\n"));
                pdf.Write(objects[i]);
                pdf.Write(Ascii("\nendobj\n"));
            }
            long xref = pdf.Position;
            var table = new StringBuilder($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n");
            foreach (var offset in offsets)
                table.Append(offset.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
            table.Append($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            pdf.Write(Ascii(table.ToString()));
            return pdf.ToArray();
        }

        private static IEnumerable<string> Wrap(string text, int perLine)
        {
            foreach (var part in text.Replace("\r", string.Empty).Split('\n'))
            {
                var rest = part;
                while (rest.Length > perLine)
                {
                    int cut = rest.LastIndexOf(' ', perLine);
                    if (cut <= 0) cut = perLine;
                    yield return rest.Substring(0, cut);
                    rest = rest.Substring(cut).TrimStart();
                }
                yield return rest;
            }
        }

        /// <summary>A PDF string body in WinAnsi: Latin-1 as is, the euro sign at 0x80, others as '?'.</summary>
        private static byte[] WinAnsi(string text)
        {
            var bytes = new List<byte>();
            foreach (char c in text)
            {
                if (c == '(' || c == ')' || c == '\\') bytes.Add((byte)'\\');
                // Of the characters WinAnsiEncoding places at 0x80 to 0x9F, only the euro sign is
                // mapped; others there, such as curly quotes and dashes, print as '?'.
                bytes.Add(c == '€' ? (byte)0x80 : c < ' ' ? (byte)' ' : c > 0xFF || (c >= 0x7F && c < 0xA0) ? (byte)'?' : (byte)c);
            }
            return bytes.ToArray();
        }

        private static byte[] Ascii(string text) => Encoding.ASCII.GetBytes(text);

        private static string N(double value) => value.ToString("0.##", CultureInfo.InvariantCulture);

        private static void Write(this Stream stream, byte[] bytes) => stream.Write(bytes, 0, bytes.Length);
    }
}
