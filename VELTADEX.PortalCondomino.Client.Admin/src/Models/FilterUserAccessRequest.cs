using VELTADEX.Patterns.Filters;
using System;

namespace VELTADEX.PortalCondomino.Client.Admin.Models;

/// <summary>
/// Sent serialized as JSON to the find and count endpoints, so property names form part of the API
/// contract.
/// </summary>
public class FilterUserAccessRequest : IFilter<UserAccessRequest>
{
  /// <summary>
  /// Número de Identificação Fiscal do pretendente
  /// </summary>
  public string FiscalNumber { get; set; }
  /// <summary>
  /// Email do pretendente
  /// </summary>
  public string Email { get; set; }

  /// <summary>
  /// Id do Condomínio
  /// </summary>
  public string Commonhold { get; set; }

  /// <summary>
  /// Estado do pedido
  /// </summary>
  public int? Status { get; set; }

  /// <summary>
  /// Data Mínima
  /// </summary>
  public DateTime? MinDate { get; set; }

  /// <summary>
  /// Data Máxima
  /// </summary>
  public DateTime? MaxDate { get; set; }

  /// <summary>
  /// ShowFinalized is nullable, so null is a third state apart from true and false.
  /// </summary>
  public bool ShowDeleted { get; set; }
  public bool? ShowFinalized { get; set; }
  public FilterType FilterType { get; set; }
}
