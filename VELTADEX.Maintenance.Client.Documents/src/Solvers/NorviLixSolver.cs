using VELTADEX.Documents.Contracts;
using VELTADEX.Maintenance.Entities.EntityModels;
using System;

namespace VELTADEX.Maintenance.Client.Documents.Solvers
{
    /// <summary>
    /// Per-client hook for variables ending in "NorviLix". It resolves nothing yet; null from either
    /// method makes the caller report NOTFOUND.
    /// </summary>
    public class NorviLixSolver : AbstractComplexSolver<NorviLixSolver>
    {
        /// <summary>
        /// Private, so callers use the shared Instance provided by the base class.
        /// </summary>
        private NorviLixSolver()
        {
        }

        public string SolveComplex(MaintenanceVariableSolver varSolver, string content)
        {
            try
            {
                return null;
            }
            catch(Exception e)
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
