namespace VELTADEX.Documents.Contracts
{
    /// <summary>
    /// Marks the document contexts a project offers (value and description).
    /// </summary>
    public interface IDocumentContext
    {
    }
}
