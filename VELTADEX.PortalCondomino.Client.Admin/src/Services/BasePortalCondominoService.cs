/*
 * Wraps a RestSharp client in generic list, get, create, update, delete and action calls, where
 * TKey is the identifier type and TModel the resource type. Each call builds a request, applies
 * InitializeRequest, executes it, and throws PortalCondominoAPIException on an unsuccessful
 * response, passing the client error message or else the body. Reads deserialize the body with
 * Newtonsoft.Json, while writes return the response converted by AsVELTADEXResult. Subclasses
 * supply endpoint paths and share the logger and client held here.
 */
using VELTADEX.Patterns.ResultObject;
using VELTADEX.PortalCondomino.Client.Admin.Exceptions;
using VELTADEX.UTL;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using Serilog;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VELTADEX.PortalCondomino.Client.Admin.Services;

public abstract class BasePortalCondominoService<TKey, TModel>
{
  protected readonly ILogger _logger;
  protected readonly IRestClient apiClient;

  public BasePortalCondominoService(ILogger logger, IRestClient restClient)
  {
    _logger = logger;
    apiClient = restClient;
  }

  protected async Task<IEnumerable<TModel>> BaseListAsync(string endpoint)
  {
    var request = new RestRequest(endpoint)
      .InitializeRequest();
    var response = await apiClient.ExecuteGetAsync(request)
      .ConfigureAwait(false);
    if (!response.IsSuccessful)
    {
      throw new PortalCondominoAPIException("Erro ao comunicar com a API de serviços técnicos", response.ErrorMessage ?? response.Content);
    }

    return JsonConvert.DeserializeObject<List<TModel>>(response.Content);
  }

  protected async Task<TModel> BaseGetAsync(string endpoint, TKey id)
  {
    // The id is appended as a path segment through its string form, so getting id 5 from /api/x
    // requests /api/x/5.
    var request = new RestRequest($"{endpoint}/{id}")
      .InitializeRequest();

    var response = await apiClient.ExecuteGetAsync(request)
      .ConfigureAwait(false);
    if (!response.IsSuccessful)
    {
      throw new PortalCondominoAPIException("Erro ao comunicar com a API de serviços técnicos", response.ErrorMessage ?? response.Content);
    }

    return JsonConvert.DeserializeObject<TModel>(response.Content);
  }

  protected async Task<IResult> BaseCreateAsync(string endpoint, TModel data)
  {
    var request = new RestRequest(endpoint, Method.POST)
      .InitializeRequest();
    request.AddJsonBody(data);
    var result = await apiClient
      .ExecuteAsync<TKey>(request)
      .ConfigureAwait(false);
    if (!result.IsSuccessful)
    {
      throw new PortalCondominoAPIException("Erro ao comunicar com a API de serviços técnicos", result.ErrorMessage ?? result.Content);
    }
    // Create reads the response body as the new key and writes it into the model's Id through
    // reflection, so TModel must expose a settable Id property assignable from TKey or this line
    // throws.
    typeof(TModel).GetProperty("Id").SetValue(data, result.Data);
    return result.AsVELTADEXResult();
  }

  protected async Task<IResult> BaseUpdateAsync(string endpoint, TKey id, TModel data)
  {
    var request = new RestRequest($"{endpoint}/{id}", Method.PUT)
      .InitializeRequest();
    request.AddJsonBody(data);
    var result = await apiClient
      .ExecuteAsync<TKey>(request)
      .ConfigureAwait(false);
    if (!result.IsSuccessful)
    {
      throw new PortalCondominoAPIException("Erro ao comunicar com a API de serviços técnicos", result.ErrorMessage ?? result.Content);
    }
    return result.AsVELTADEXResult();
  }

  protected async Task<IResult> BaseDeleteAsync(string endpoint, TKey id)
  {
    var request = new RestRequest($"{endpoint}/{id}", Method.DELETE)
      .InitializeRequest();
    var result = await apiClient
      .ExecuteAsync<TKey>(request)
      .ConfigureAwait(false);
    if (!result.IsSuccessful)
    {
      throw new PortalCondominoAPIException("Erro ao comunicar com a API de serviços técnicos", result.ErrorMessage ?? result.Content);
    }
    return result.AsVELTADEXResult();
  }

  /// <summary>
  /// Posts to an action endpoint; when data is null the POST is sent with no body at all.
  /// </summary>
  protected async Task<IResult> BaseActAsync(string endpoint, JObject data = null)
  {
    var request = new RestRequest(endpoint, Method.POST)
      .InitializeRequest();
    if (data != null)
    {
      request.AddJsonBody(data);
    }
    var result = await apiClient
      .ExecuteAsync<TKey>(request)
      .ConfigureAwait(false);
    if (!result.IsSuccessful)
    {
      throw new PortalCondominoAPIException("Erro ao comunicar com a API de serviços técnicos", result.ErrorMessage ?? result.Content);
    }
    return result.AsVELTADEXResult();
  }
}
