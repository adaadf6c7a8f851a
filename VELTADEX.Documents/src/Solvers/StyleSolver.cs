/*
 * Applies formatting written as a prefix of placeholder text. The part before the first '@' is
 * split on '|' into style names that set bold, italic or font size on the given run properties,
 * and the part after the '@' is returned. Example: "Bold|Italic@Name" sets both and returns
 * "Name". Content without '@' comes back unchanged.
 */
using System;
using System.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

using VELTADEX.UTL;

using Serilog;

namespace VELTADEX.Documents.Solvers
{
    internal class StyleSolver : AbstractSolver, ISolver
    {
        public StyleSolver(ILogger logger) => _logger = logger;

        public string Solve<T>(string content, T properties) where T : RunProperties
        {
            try
            {
                if (content.Contains('@'))
                {
                    string[] tmp = content.Substring(0, content.IndexOf('@')).Split('|');
                    foreach (string item in tmp)
                    {
                        if (item.CompareTo("Bold") == 0)
                            properties.Bold = new Bold { Val = OnOffValue.FromBoolean(true) };
                        else if (item.StartsWith("FontSize"))
                        {
                            // The number after "FontSize" is in points and is stored doubled as
                            // Word half-points, so "FontSize12" gives "24". Two FontSize items
                            // make SingleOrDefault throw. That is logged and the original content
                            // returned, with earlier styles already applied.
                            short value = short.Parse(tmp.SingleOrDefault(sel => sel.StartsWith("FontSize")).Replace("FontSize", ""));
                            properties.FontSize = new FontSize { Val = (value * 2).ToString() };
                        }
                        else if (item.CompareTo("Italic") == 0)
                            properties.Italic = new Italic { Val = OnOffValue.FromBoolean(true) };
                    }
                    return content.Substring(content.IndexOf('@') + 1);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }

            return content;
        }

        private readonly ILogger _logger;
    }
}
