namespace VELTADEX.Patterns.ResultObject
{
    /// <summary>
    /// O resultado de uma operação: se correu bem e a mensagem que a acompanha.
    /// </summary>
    public interface IResult
    {
        bool Success { get; set; }

        string Message { get; set; }
    }
}
