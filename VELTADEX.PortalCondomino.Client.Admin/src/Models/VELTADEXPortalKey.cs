/*
 * Pairs an identifier of type T with a display name.
 */
namespace VELTADEX.PortalCondomino.Client.Admin.Models;

public class VELTADEXPortalKey<T>
{
  public T Id { get; set; }

  public string Name { get; set; }
}
