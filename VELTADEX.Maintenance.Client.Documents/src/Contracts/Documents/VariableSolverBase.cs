using System.Collections.Generic;
using VELTADEX.Entities.Search;

namespace VELTADEX.Documents.Contracts
{
    /// <summary>
    /// Solves the input variables ("&amp;Name", from the input data) and hands the context
    /// variables ("*Name") to the concrete solver; any other variable is not found.
    /// </summary>
    public abstract class VariableSolverBase : IVariableSolver
    {
        public const string NOTFOUND = "----- NOT FOUND -----";

        protected VariableSolverBase(SearchFilter search, Dictionary<string, string> inputData)
        {
            Filter = search;
            InputData = inputData;
        }

        public SearchFilter Filter { get; }

        protected Dictionary<string, string> InputData { get; }

        public string SolveField(string variable, string content)
        {
            if (variable.StartsWith("&"))
            {
                return InputData != null && InputData.TryGetValue(variable.Substring(1), out var value) ? value : NOTFOUND;
            }

            if (variable.StartsWith("*"))
            {
                return SolveContext(variable.Substring(1), content);
            }

            return NOTFOUND;
        }

        protected abstract string SolveContext(string variable, string content);
    }
}
