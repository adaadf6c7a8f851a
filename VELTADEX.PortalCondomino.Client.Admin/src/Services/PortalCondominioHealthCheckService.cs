/*
 * Checks whether the portal API answers by getting /api/health and reading the body as a boolean.
 * Transport errors, unsuccessful statuses and exceptions are all logged and reported as false, so
 * Ping signals failure through its return value instead of throwing.
 */
using VELTADEX.PortalCondomino.Client.Admin.Exceptions;
using VELTADEX.UTL;
using Newtonsoft.Json.Linq;
using RestSharp;
using Serilog;
using System;
using System.Threading.Tasks;

namespace VELTADEX.PortalCondomino.Client.Admin.Services;

public class PortalCondominioHealthCheckService : BasePortalCondominoService<string, JObject>
{
  private readonly string endpoint = "/api/health";

  public PortalCondominioHealthCheckService(ILogger logger, IRestClient restClient) :
    base(logger, restClient)
  { }

  /// <summary>
  /// Ping
  /// </summary>
  public async Task<bool> Ping()
  {
    try
    {
      var request = new RestRequest(endpoint)
        .InitializeRequest();
      var response = await apiClient.ExecuteGetAsync(request)
        .ConfigureAwait(false);
      if (!response.IsSuccessful)
      {
        throw new PortalCondominoAPIException("Erro ao comunicar com a API de portal de condóminos", response.ErrorMessage ?? response.Content);
      }
      // bool.TryParse is case-insensitive, and any other body, including an empty one, leaves pong
      // false, so only a literal true counts as healthy.
      bool.TryParse(response.Content, out var pong);
      return pong;
    }
    catch (Exception ex)
    {
      _logger.Error(ex);
      return false;
    }
  }
}
