/*
 * Wraps the given content in a block-level content control holding one paragraph and run. A regex
 * scan over nested brace pairs runs first, and the run holds the builder's text when it is
 * non-empty, otherwise the content unchanged.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace VELTADEX.Documents
{
    public class RegexSolver : AbstractComplexSolver<RegexSolver>
    {




        /// <summary>
        /// Both groups are lazy, and Singleline lets them span newlines: "{a{b}}" gives group 1 "a"
        /// and group 2 "b".
        /// </summary>
        private static readonly string _pattern = "{(.*?){(.*?)}}";


        private RegexSolver() { }


        public SdtBlock Solve(VariableSolver varSolver, string content)
        {
            StringBuilder builder = new StringBuilder();

            foreach (Match match in Regex.Matches(content, _pattern, RegexOptions.Singleline | RegexOptions.CultureInvariant))
            {
                var pattern = match.Groups[0].Value.Trim();

                var variable = match.Groups[1].Value;
            }





            return new SdtBlock(new SdtContentBlock(new Paragraph(new Run(builder.Length == 0 ? content : builder.ToString()))));
        }

       
    }
}
