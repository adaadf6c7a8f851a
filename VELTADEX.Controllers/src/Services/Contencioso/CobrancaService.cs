/*
 * Builds the debt-collection picture for condominiums in litigation. The parameterless
 * GetCobrancas asks CondominioService for condominiums in the Contencioso state and then calls the
 * per-condominium overload for each one in turn. That overload runs the pr_CalculaCobrancas
 * procedure on a fresh context and maps each result row into a CobrancaView.
 * GetDocumentosCobrancaCondominio hands a Circular-type document search to DocumentoController.
 */
using Newtonsoft.Json;
using VELTADEX.UTL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VELTADEX.DTO;
using Serilog;
using VELTADEX.Entities.Search;
using VELTADEX.Interfaces;
using VELTADEX.DAL;
using VELTADEX.Controllers.Documentos;

namespace VELTADEX.Services.Contencioso
{
    public class CobrancaService : ICobrancaService
    {


        private static readonly ILogger log = Log.ForContext(typeof(CobrancaService));
        /// <summary>
        /// Invoked once per GetCobrancas(string) call, and the context is disposed there, so no
        /// context is shared between calls or condominiums.
        /// </summary>
        private readonly Func<IGCIEntitiesContext> _dbContextFactory;

        public ICondominioService CondominioService { get; set; }

        public DocumentoController DocumentoController { get; set; }


        public CobrancaService(ICondominioService condominio, DocumentoController documentoController, Func<IGCIEntitiesContext> dbContextFactory)
        {
            CondominioService = condominio;
            DocumentoController = documentoController;
            _dbContextFactory=dbContextFactory;
        }

        public async Task<Dictionary<CondominioKey, List<CobrancaView>>> GetCobrancas()
        {
            var ret = new Dictionary<CondominioKey, List<CobrancaView>>();

            // The null checks cover a missing service, a null Task and a null list. In each case
            // the result is an empty list, so the loop does not run and an empty dictionary is
            // returned.
            var condominios = await (CondominioService?.GetCondominios(CondominioKey.EstadoCondominio.Contencioso) ?? Task.FromResult(new List<CondominioKey>())) ?? new List<CondominioKey>();

            foreach (var key in condominios)
            {
                var start = DateTime.Now;
                // Condominiums are calculated one after another, not in parallel. Dictionary.Add
                // throws if two keys compare equal under CondominioKey's equality.
                ret.Add(key, await GetCobrancas(key.ID));
                log.Debug($"Calculo de cobrancas de condominio {key.ID} em {(DateTime.Now-start).Milliseconds} ms");
            }

            return ret;
        }
        public async Task<List<CobrancaView>> GetCobrancas(string condominio)
        {
            try
            {
                // Task.Run moves the synchronous procedure call off the caller's thread. ToList
                // runs inside the using block so that all rows are read before the context is
                // disposed.
                var ret = await Task.Run(() =>
                {
                    using (var ctx = _dbContextFactory.Invoke())
                    {
                        return ctx.pr_CalculaCobrancas(condominio).Select(res =>
                        {
                            // Nullable columns get defaults. Codes and counts become 0, and a
                            // missing last payment or last collection document becomes
                            // DateTime.MinValue. A missing debt start date becomes the current
                            // time, so two calls can give different values for it. Modelo and
                            // Estado stay null when their IDs are absent.
                            return new CobrancaView
                            {
                                Condominio = new CondominioKey
                                {
                                    ID = res.CodCondominio,
                                    Nome = res.NomeCondominio
                                },
                                Pagador = new Pagador
                                {
                                    CodPagador = res.CodPagador ?? 0,
                                    Nome = res.NomePagador,
                                    TipoAsShort = res.TipoPagador ?? 0
                                },
                                ValorDivida = res.ValorDivida ?? 0,
                                DataInicioDivida = res.DataInicioDivida ?? DateTime.Now,
                                MesesEmAtraso = res.MesesEmAtraso ?? 0,
                                RecibosUltimos12Meses = res.RecibosUltimos12Meses ?? 0,
                                UltimoPagamento = res.UltimoPagamento ?? DateTime.MinValue,
                                DocumentosCobrancaUltimos12Meses = res.DocumentosCobrancaUltimos12Meses ?? 0,
                                UltimoDocumentoCobranca = res.UltimoDocumentoCobranca ?? DateTime.MinValue,
                                Sugestao = res.Sugestao,
                                Modelo = res.Modelo.HasValue ? new TextoPredefinidoKey { ID = res.Modelo.Value } : null,
                                Estado = res.IDCobrancaEstado.HasValue ? new CobrancaEstadoKey { ID = res.IDCobrancaEstado.Value, Nome=res.CobrancaEstadoDescricao } : null,
                                AcordoComVincendas = res.IncluiVincendas

                            };
                        }).ToList();
                    }
                });

                return ret;
            }
            catch (Exception ex)
            {
                // The exception is logged here and rethrown with a bare throw, so callers still
                // see the original stack trace.
                log.Error(ex);
                throw;
            }
        }
        /// <summary>
        /// Returns circulars for the condominium that are dated from inicio onward, as far as
        /// DocumentoController applies MinDate. AddOrUpdate sets the Tipo criterion, replacing any
        /// Tipo value already on the filter.
        /// </summary>
        public List<DocumentoView> GetDocumentosCobrancaCondominio(string condominio, DateTime inicio)
        {


            var filter = new SearchFilter
            {
                CommonholdId = condominio,
                MinDate=inicio
            };

            filter.AddOrUpdate("Tipo", DocumentoKey.TipoDocumento.Circular);

            return DocumentoController.GetDocumentos(filter);
        }




    }

    /// <summary>
    /// Holds one payer's debt situation within a condominium, as produced by a single procedure
    /// row.
    /// </summary>
    public class CobrancaView
    {
        public CondominioKey Condominio { get; set; }
        public Pagador Pagador { get; set; }
        public int MesesEmAtraso { get; set; }
        public decimal ValorDivida { get; set; }
        public DateTime DataInicioDivida { get; set; }
        public DateTime UltimoPagamento { get; set; }
        public int RecibosUltimos12Meses { get; set; }
        public DateTime UltimoDocumentoCobranca { get; set; }
        public int DocumentosCobrancaUltimos12Meses { get; set; }
        public int Sugestao { get; set; }
        public TextoPredefinidoKey Modelo { get; set; }
        public CobrancaEstadoKey Estado { get; set; }

        public bool AcordoComVincendas { get; set; }
    }

    public class CobrancaEstadoView
    {
        public int ID { get; set; }
        public CobrancaEstadoKey Estado { get; set; }
        public string CobrancaEstadoDescricao { get; set; }
        public PagadorKey Pagador { get; set; }
        public CondominioKey Condominio { get; set; }
    }
}
