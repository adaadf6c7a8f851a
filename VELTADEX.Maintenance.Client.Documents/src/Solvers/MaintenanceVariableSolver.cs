/*
 * Resolves maintenance template variables by name suffix, sending "NorviLix" and "Belvono" names
 * to their singleton hooks and turning any null result into NOTFOUND.
 */
using VELTADEX.Documents.Contracts;
using VELTADEX.Entities.Search;
using System;
using System.Collections.Generic;

namespace VELTADEX.Maintenance.Client.Documents.Solvers
{
    public class MaintenanceVariableSolver : VariableSolverBase
    {
        public MaintenanceVariableSolver(SearchFilter search, Dictionary<string, string> inputData = null) : base(search, inputData)
        {
        }

        protected override string SolveContext(string variable, string content)
        {
            string ret = null;
            // Case-sensitive suffix test; a name that matches neither suffix skips both hooks and
            // leaves ret null.
            if (variable.EndsWith("NorviLix"))
            {
                ret = NorviLixSolver.Instance.SolveSimple(this, content);
            }
            else if (variable.EndsWith("Belvono"))
            {
                ret = BelvonoSolver.Instance.SolveSimple(this, content);
            }
            return ret ?? NOTFOUND;
        }
    }
}
