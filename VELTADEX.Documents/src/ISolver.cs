namespace VELTADEX.Documents
{
    /// <summary>
    /// Marks the solvers that SolverFactory hands out from the service container.
    /// </summary>
    public interface ISolver
    {
    }
}
