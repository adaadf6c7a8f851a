/*
 * Carries the corrected status, identity and contact fields plus commonhold and holder key-name
 * pairs that UpdateAsync sends beside an access request.
 */
namespace VELTADEX.PortalCondomino.Client.Admin.Models;

public class CorrectedRequest
{
  public UserAccessRequest.RequestStatus Status { get; set; }
  public string Name { get; set; }
  public string VATNumber { get; set; }
  public string Email { get; set; }
  public VELTADEXPortalKey<string>? Commonhold { get; set; }
  public VELTADEXPortalKey<int>? Holder { get; set; }
  public string HolderType { get; set; }
}
