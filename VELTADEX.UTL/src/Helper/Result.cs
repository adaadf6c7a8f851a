using System;
using VELTADEX.Patterns.ResultObject;

namespace VELTADEX.UTL.Helper
{
    /// <summary>
    /// O resultado de uma operação, com o valor que ela devolveu (RelatedData), quando o há.
    /// </summary>
    public class Result : IResult
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public object RelatedData { get; set; }

        public Result() { }

        public Result(bool success) : this(success, null, string.Empty) { }

        public Result(bool success, string message) : this(success, null, message) { }

        public Result(Exception ex) : this(false, null, ex.GetBaseException().Message) { }

        public Result(bool success, object value, string message)
        {
            Success = success;
            RelatedData = value;
            Message = message;
        }
    }
}
