/*
 * Declares billing reads: all billing views keyed by condominium, one condominium's views, and its
 * documents from a start date.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using VELTADEX.DTO;
using VELTADEX.Entities;
using VELTADEX.Services.Contencioso;

namespace VELTADEX.Interfaces
{
  public interface ICobrancaService
  {
    /// <summary>
    /// Settable, so the condominium service can be assigned from outside.
    /// </summary>
    ICondominioService CondominioService { get; set; }
    Task<Dictionary<CondominioKey, List<CobrancaView>>> GetCobrancas();
    Task<List<CobrancaView>> GetCobrancas(string condominio );
    List<DocumentoView> GetDocumentosCobrancaCondominio(string condominio, DateTime inicio );
  }

}
