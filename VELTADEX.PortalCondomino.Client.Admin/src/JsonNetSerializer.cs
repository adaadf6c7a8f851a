using Newtonsoft.Json;
using RestSharp;
using RestSharp.Serialization;

namespace VELTADEX.PortalCondomino.Client.Admin;

/// <summary>
/// RestSharp serializer over Json.NET, so the models' Json.NET converters (RequestStatus) apply to
/// request bodies and responses.
/// </summary>
public class JsonNetSerializer : IRestSerializer
{
  public string[] SupportedContentTypes { get; } = { "application/json", "text/json", "text/x-json", "text/javascript", "*+json" };

  public DataFormat DataFormat => DataFormat.Json;

  public string ContentType { get; set; } = "application/json";

  public string Serialize(object obj) => JsonConvert.SerializeObject(obj);

  public string Serialize(Parameter parameter) => Serialize(parameter.Value);

  public T Deserialize<T>(IRestResponse response) => JsonConvert.DeserializeObject<T>(response.Content);
}
