/*
 * Reads a style prefix such as "Bold|FontSize12@Total" and applies bold, italic or font size to
 * the given run properties. It returns the text after the first '@'. Content without '@' comes
 * back unchanged, and so does content whose styles fail to parse, after the failure is logged.
 */
using DocumentFormat.OpenXml;
using Serilog;
using System;
using System.Linq;
using DocumentFormat.OpenXml.Wordprocessing;

namespace VELTADEX.Documents
{
    public class StyleSolver : AbstractSolver
    {
        /// <summary>
        /// Private because only the static Solve is used.
        /// </summary>
        private StyleSolver()
        { }

        private static readonly ILogger log = Log.ForContext(typeof(StyleSolver));

        public static string Solve<T>(string content, T properties) where T : RunProperties
        {
            try
            {
                if (content.Contains('@'))
                {
                    // The style names are the '|'-separated pieces before the first '@'; unknown
                    // names are ignored.
                    var styles = content.Substring(0, content.IndexOf('@')).Split(new[] { '|' });

                    foreach (var style in styles)
                    {
                        if (style.CompareTo("Bold") == 0)
                        {
                            var b = (RunProperties)properties;
                            b.Bold = new Bold()
                            {
                                Val = OnOffValue.FromBoolean(true)
                            };
                        }
                        else if (style.StartsWith("FontSize"))
                        {
                            // The value is in points and doubled because Word stores sizes in
                            // half-points, so "FontSize12" becomes "24". Two FontSize entries make
                            // SingleOrDefault throw. The catch then returns the content with its
                            // prefix, but styles already applied stay set.
                            var size = short.Parse(styles.SingleOrDefault(sel => sel.StartsWith("FontSize")).Replace("FontSize", ""));
                            var b = (RunProperties)properties;
                            b.FontSize = new FontSize()
                            {
                                Val = (size * 2).ToString()
                            };
                        }
                        else if (style.CompareTo("Italic") == 0)
                        {
                            var i = (RunProperties)properties;
                            i.Italic = new Italic()
                            {
                                Val = OnOffValue.FromBoolean(true)
                            };
                        }
                    }
                    // For example, "Bold@Total" sets bold and returns "Total".
                    return content.Substring((content.IndexOf('@') + 1));
                }

            }
            catch (Exception e)
            {
                log.Error(e);
            }
            return content;
        }
    }
}
