using Newtonsoft.Json;
using System;
using static VELTADEX.PortalCondomino.Client.Admin.Models.UserAccessRequest;

namespace VELTADEX.PortalCondomino.Client.Admin.Converters;

/// <summary>
/// Reads and writes a RequestStatus as its number, as the portal API sends it.
/// </summary>
public class RequestStatusValueConverter : JsonConverter<RequestStatus>
{
  public override void WriteJson(JsonWriter writer, RequestStatus value, JsonSerializer serializer) =>
    writer.WriteValue(value.Value);

  public override RequestStatus ReadJson(JsonReader reader, Type objectType, RequestStatus existingValue, bool hasExistingValue, JsonSerializer serializer) =>
    RequestStatus.FromInt64(Convert.ToInt64(reader.Value));
}
