/*
 * Describes an access request read from the portal API, whose status is a value-and-name
 * enumeration rather than a C# enum. The nested RequestStatus exposes fixed instances valued 0 to
 * 7, lists them through GetAll, and turns raw int or long codes back into an instance through
 * explicit casts that delegate to the base FromValue lookup.
 */
using VELTADEX.PortalCondomino.Client.Admin.Converters;
using VELTADEX.Patterns;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace VELTADEX.PortalCondomino.Client.Admin.Models;

public class UserAccessRequest
{
  public int Id { get; set; }

  public string VATNumber { get; set; }

  public string Email { get; set; }

  public string BuildingName { get; set; }

  public RequestStatus Status { get; set; }

  public int? UserId { get; set; }
  public DateTime CreatedAt { get; set; }
  public DateTime UpdatedAt { get; set; }


  /// <summary>
  /// Every status is serialized and deserialized through RequestStatusValueConverter instead of
  /// Newtonsoft's default handling of a class.
  /// </summary>
  [JsonConverter(typeof(RequestStatusValueConverter))]
  public sealed class RequestStatus : Enumeration
  {
    public static readonly RequestStatus Boom = new(0, "Erro");
    public static readonly RequestStatus Ok = new(1, "Ok");
    public static readonly RequestStatus CostumerNotFound = new(2, "NIF Inválido");
    public static readonly RequestStatus BuildingNotFound = new(3, "Condomínio Inválido");
    public static readonly RequestStatus NoMorePlease = new(4, "Registo Repetido");
    public static readonly RequestStatus SnailMail = new(5, "Email Inválido");
    public static readonly RequestStatus Deleted = new(6, "Removido");
    public static readonly RequestStatus OkAutomatico = new(7, "Ok Automático");

    /// <summary>
    /// The private constructor in a sealed class means the static fields above are the only
    /// statuses that can exist.
    /// </summary>
    private RequestStatus(int value, string displayName) : base(value, displayName) { }

    public static IEnumerable<RequestStatus> GetAll() => GetAll<RequestStatus>();

    public static explicit operator RequestStatus(int x) => FromValue<RequestStatus>(x);
    public static explicit operator RequestStatus(long x) => FromValue<RequestStatus>(x);
    /// <summary>
    /// These methods are named forms of the explicit casts, so FromInt32 and FromInt64 behave
    /// exactly like casting an int or long.
    /// </summary>
    public static RequestStatus FromInt32(int value) => (RequestStatus)value;
    public static RequestStatus FromInt64(long value) => (RequestStatus)value;
  }
}
