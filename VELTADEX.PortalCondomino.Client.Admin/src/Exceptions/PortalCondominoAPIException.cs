using System;

namespace VELTADEX.PortalCondomino.Client.Admin.Exceptions;

/// <summary>
/// Carries the transport error or the response body in Details, apart from the message shown.
/// </summary>
[Serializable]
public class PortalCondominoAPIException : Exception
{
  public string Details { get; set; }

  public PortalCondominoAPIException(string message, string details) : base(message)
  {
    Details = details;
  }
}
