namespace VELTADEX.Documents.Contracts
{
    /// <summary>
    /// Gives the text of a template variable; content is the text the content control holds.
    /// </summary>
    public interface IVariableSolver
    {
        string SolveField(string variable, string content);
    }
}
