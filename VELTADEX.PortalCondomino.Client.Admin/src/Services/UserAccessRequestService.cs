/*
 * Reads and changes user access requests under /api/useraccessrequest, using the base service's
 * client and logger but building its own requests. Each network method catches all exceptions,
 * logs them and returns a fallback: false for toggles, an empty list for Find, zero for Count and
 * Boom for updates. Find and Count send the whole filter as one JSON-serialized parameter named
 * filter.
 */
using VELTADEX.Patterns;
using VELTADEX.PortalCondomino.Client.Admin.Exceptions;
using VELTADEX.PortalCondomino.Client.Admin.Models;
using VELTADEX.UTL;
using Newtonsoft.Json;
using RestSharp;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VELTADEX.PortalCondomino.Client.Admin.Services;

public class UserAccessRequestService : BasePortalCondominoService<string, UserAccessRequest>
{
  private readonly string endpoint = "/api/useraccessrequest";

  public UserAccessRequestService(ILogger logger, IRestClient restClient) :
    base(logger, restClient)
  { }

  public async Task<bool> ToggleStatus(int id, UserAccessRequest.RequestStatus status)
  {
    try
    {
      // The braces are URL segment placeholders filled below, so toggling id 12 to Deleted posts
      // to /api/useraccessrequest/toggle/12/6.
      var request = new RestRequest(endpoint + "/toggle/{id}/{status}", Method.POST)
        .InitializeRequest();
      request.AddParameter("id", id, ParameterType.UrlSegment);
      request.AddParameter("status", status.Value, ParameterType.UrlSegment);
      var response = await apiClient.ExecutePostAsync(request)
        .ConfigureAwait(false);
      if (!response.IsSuccessful)
      {
        throw new PortalCondominoAPIException("Erro ao comunicar com a API de portal de condóminos", response.ErrorMessage ?? response.Content);
      }
      // A body that does not parse as a boolean yields false, the same result as a failed call.
      bool.TryParse(response.Content, out var res);
      return res;
    }
    catch (Exception ex)
    {
      _logger.Error(ex);
      return false;
    }
  }

  public async Task<IEnumerable<UserAccessRequest>> Find(FilterUserAccessRequest filter)
  {
    try
    {
      var request = new RestRequest(endpoint + "/find")
        .InitializeRequest();
      // An untyped parameter on a GET goes into the query string, so the filter travels as one
      // URL-encoded JSON value.
      request.AddParameter("filter",JsonConvert.SerializeObject(filter));
      var response = await apiClient.ExecuteGetAsync(request)
        .ConfigureAwait(false);
      if (!response.IsSuccessful)
      {
        throw new PortalCondominoAPIException("Erro ao comunicar com a API de serviços de portal de condóminos", response.ErrorMessage ?? response.Content);
      }
      return JsonConvert.DeserializeObject<List<UserAccessRequest>>(response.Content);
    }
    catch (Exception ex)
    {
      _logger.Error(ex);
      return Array.Empty<UserAccessRequest>();
    }
  }

  public async Task<int> Count(FilterUserAccessRequest filter)
  {
    try
    {
      var request = new RestRequest(endpoint + "/count")
        .InitializeRequest();
      request.AddParameter("filter", JsonConvert.SerializeObject(filter));
      var response = await apiClient.ExecuteGetAsync(request)
        .ConfigureAwait(false);
      if (!response.IsSuccessful)
      {
        throw new PortalCondominoAPIException("Erro ao comunicar com a API de serviços de portal de condóminos", response.ErrorMessage ?? response.Content);
      }
      // An unparsable body gives 0, which cannot be told apart from a real zero count or a failed
      // call.
      int.TryParse(response.Content, out int count);
      return count;
    }
    catch (Exception ex)
    {
      _logger.Error(ex);
      return 0;
    }
  }

  /// <summary>
  /// Builds one key per status from its value and display name, for example ID 6 with Nome
  /// "Removido".
  /// </summary>
  public IEnumerable<VELTADEXKey<int>> GetRequestStatusDataSource() =>
    UserAccessRequest.RequestStatus.GetAll().Select(x => new VELTADEXKey<int>
    {
      ID = x.Value,
      Nome = x.Name
    });

  public async Task<UserAccessRequest.RequestStatus> UpdateAsync(UserAccessRequest uar, CorrectedRequest corrected, bool userActive = true)
  {
    try
    {
      var request = new RestRequest(endpoint, Method.PUT)
        .InitializeRequest();
      // The PUT body wraps the original request, the correction and the user flag in one object
      // with properties Requested, corrected and userActive, as the portal's update model reads them.
      var data = new
      {
        Requested = uar,
        corrected,
        userActive
      };
      request.AddJsonBody(data);

      var response = await apiClient.ExecuteAsync(request, Method.PUT)
        .ConfigureAwait(false);
      if (!response.IsSuccessful)
      {
        throw new PortalCondominoAPIException("Erro ao comunicar com a API de portal de condóminos", response.ErrorMessage ?? response.Content);
      }
      // The body carries the resulting status code; an unparsable body leaves 0, which casts to
      // Boom, while a reply of 1 yields Ok.
      int.TryParse(response.Content, out int status);
      return (UserAccessRequest.RequestStatus)status;
    }
    catch (Exception ex)
    {
      _logger.Error(ex);
      return UserAccessRequest.RequestStatus.Boom;
    }
  }
}
