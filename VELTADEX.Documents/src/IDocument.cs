namespace VELTADEX.Documents
{
    /// <summary>
    /// Marks the classes that make one kind of Word document from its template.
    /// </summary>
    public interface IDocument
    {
    }
}
