using RestSharp;
using VELTADEX.Patterns.ResultObject;
using VELTADEX.UTL.Helper;

namespace VELTADEX.UTL;

/// <summary>
/// Extensions the portal services use on RestSharp requests and responses.
/// </summary>
public static class RestExtensions
{
  /// <summary>
  /// Asks for JSON, never a cached answer; returns the same request for chaining.
  /// </summary>
  public static RestRequest InitializeRequest(this RestRequest request)
  {
    request.AddHeader("Cache-Control", "no-cache");
    request.AddHeader("Accept", "application/json");
    return request;
  }

  /// <summary>
  /// The response as a Result: its success, the value it carried and the transport error, if any.
  /// </summary>
  public static IResult AsVELTADEXResult<T>(this IRestResponse<T> response) =>
    new Result(response.IsSuccessful, response.Data, response.ErrorMessage);
}
