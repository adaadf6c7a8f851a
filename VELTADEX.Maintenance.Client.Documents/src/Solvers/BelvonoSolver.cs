using VELTADEX.Documents.Contracts;
using System;

namespace VELTADEX.Maintenance.Client.Documents.Solvers
{
    /// <summary>
    /// Per-client hook for variables ending in "Belvono". Both methods currently return null,
    /// which the caller turns into NOTFOUND.
    /// </summary>
    public class BelvonoSolver : AbstractComplexSolver<BelvonoSolver>
    {
        /// <summary>
        /// The private constructor means the shared Instance from AbstractComplexSolver is the only
        /// way to get one.
        /// </summary>
        private BelvonoSolver()
        {

        }

        public string SolveComplex(MaintenanceVariableSolver varSolver, string content)
        {
            try
            {
                return null;
            }
            catch (Exception e)
            {
                if (log.IsFatalEnabled) log.Fatal(e);
                return null;
            }
        }

        public string SolveSimple(MaintenanceVariableSolver varSolver, string content)
        {
            try
            {
                return null;
            }
            catch (Exception e)
            {
                if (log.IsFatalEnabled) log.Fatal(e);
                return null;
            }
        }
    }
}
