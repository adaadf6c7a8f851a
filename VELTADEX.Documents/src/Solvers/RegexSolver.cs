/*
 * Matches the content against a nested-brace pattern, then places it into a content control
 * holding one paragraph and one run.
 */
using Serilog;
using System;
using System.Text;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace VELTADEX.Documents.Solvers
{
    internal class RegexSolver : AbstractComplexSolver
    {
        /// <summary>
        /// Matches a brace pair enclosing a second pair, lazily and across newlines, e.g. "{a{b}}"
        /// gives group 1 "a" and group 2 "b".
        /// </summary>
        private static readonly string _pattern = @"{(.*?){(.*?)}}";

        public RegexSolver(ILogger logger) : base(logger) { }

        public SdtBlock Solve(VariableSolver varSolver, String content)
        {
            StringBuilder builder = new StringBuilder();

            MatchCollection matches = Regex.Matches(content, _pattern, RegexOptions.Singleline | RegexOptions.CultureInvariant);
            foreach (Match match in matches)
            {
                string entire = match.Groups[0].Value.Trim();
                string reference = match.Groups[1].Value;
            }

            // The string overload of Run parses its argument as the run's outer XML.
            return new SdtBlock(
                new SdtContentBlock(
                    new Paragraph(
                        new Run(builder.Length == 0 ? content : builder.ToString()))));
        }
    }
}
