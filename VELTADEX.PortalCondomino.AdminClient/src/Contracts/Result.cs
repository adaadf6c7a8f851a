namespace VELTADEX.Contracts;

/// <summary>
/// The outcome of an operation: whether it went well and the message that goes with it.
/// </summary>
public interface IResult
{
    bool Success { get; set; }
    string Message { get; set; }
}

public class Result : IResult
{
    public Result()
    {
    }

    public Result(bool success, string message = null)
    {
        Success = success;
        Message = message;
    }

    public bool Success { get; set; }
    public string Message { get; set; }
}
