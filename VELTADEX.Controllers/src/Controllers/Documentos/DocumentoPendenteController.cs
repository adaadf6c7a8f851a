/*
 * Keeps a queue of pending documents through its states with static methods, and each method opens
 * and disposes its own context. Creation checks the send method and the references, then stores
 * the entry as WaitOK for a simple letter or as WaitReg for any other accepted method. The batch
 * form applies the same checks to each entry and saves them all at once. Handling moves an entry
 * to Sent with its issue details, cancelling moves it to Cancelled, and the listing shows only
 * entries in neither of those states.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using VELTADEX.DAL;
using VELTADEX.DTO;
using Serilog;

namespace VELTADEX.Controllers.Documentos
{
    public class DocumentoPendenteController : BaseController
    {
        private static readonly ILogger log = Log.ForContext(typeof(DocumentoController));

        /// <summary>
        /// The projection is translated to SQL, so only the listed fields are read, and ToList
        /// materialises them before the context is disposed.
        /// </summary>
        public static ICollection<DocumentoPendenteView> GetDocumentosPendentes()
        {
            using (var dbcontext = new VELTADEXEntitiesContext())
            {
                // Pending documents that are Sent or Cancelled are left out of the list.
                return (dbcontext.DocumentosPendentes.Where(sel => sel.Estado != (short)DocumentoPendenteView.EstadoPendente.Sent && sel.Estado != (short)DocumentoPendenteView.EstadoPendente.Cancelled)
                    .Include(sel => sel.Condominio).Include(sel => sel.Pagador)
                            .Include(sel => sel.TextoPredefinido)
                            .Select(dp => new DocumentoPendenteView
                            {
                                Condominio = new CondominioKey { ID = dp.TCondominio.CodCondominio, Nome = dp.TCondominio.Nome },
                                DataEntrada = dp.DataEntrada,
                                Envio = (DocumentoPendenteView.FormaEnvio)dp.FormaEnvio,
                                Pagador = new PagadorView { ID = dp.TPagador.CodPagador, Nome = dp.TPagador.Nome },
                                PendenteID = dp.PendenteID,
                                Divida = dp.Divida,
                                Modelo = new TextoPredefinidoKey { ID = dp.TTexto.CodTexto, Nome = dp.TTexto.NomeTexto }
                            })).ToList();
            }
        }

        public static void CreateDocumentoPendente(DocumentoPendenteView.TipoPendente tipopendente, DocumentoPendenteView.FormaEnvio envio, CondominioKey condominio, PagadorView pagador, TextoPredefinidoKey modelo, decimal valorDivida)
        {
            // NaoDefinido and Mail are refused in the same way as a missing condominium, payer or
            // model: a warning is logged and the method returns without saving anything or
            // signalling the caller.
            if (envio == DocumentoPendenteView.FormaEnvio.NaoDefinido || envio == DocumentoPendenteView.FormaEnvio.Mail || condominio == null || pagador == null || modelo == null)
            {
                log.Warning("Recebido documento pendente inválido para criação");
                return;
            }


            using (var dbcontext = new VELTADEXEntitiesContext())
            {
                // The starting state depends only on the send method: CartaSimples starts at
                // WaitOK and every other accepted method starts at WaitReg. DataEntrada and
                // DataEstado each read the local clock.
                dbcontext.DocumentosPendentes.Add(new DocumentoPendente
                {
                    DataEntrada = DateTime.Now,
                    DataEstado = DateTime.Now,
                    Estado = (short)(envio == DocumentoPendenteView.FormaEnvio.CartaSimples ? (short)DocumentoPendenteView.EstadoPendente.WaitOK : (short)DocumentoPendenteView.EstadoPendente.WaitReg),
                    Tipo = (short)tipopendente,
                    FormaEnvio = (short)envio,
                    Condominio = condominio.ID,
                    Pagador = pagador.ID,
                    TextoPredefinido = modelo.ID,
                    Divida = valorDivida
                });
                // There is one SaveChanges per call, so each created entry is written on its own.
                dbcontext.SaveChanges();
            }
        }

        /// <summary>
        /// Holds one entry of a batch. Unlike the single-create method, it carries the Pagador
        /// entity and reads its CodPagador instead of a PagadorView ID.
        /// </summary>
        public struct ParametrosDocumentoPendenteBatch
        {
            public DocumentoPendenteView.TipoPendente Tipo;
            public DocumentoPendenteView.FormaEnvio Envio;
            public CondominioKey Condominio;
            public Pagador Pagador;
            public TextoPredefinidoKey Modelo;
            public decimal ValorDivida;
        }

        public static void CreateDocumentoPendenteBatch(List<ParametrosDocumentoPendenteBatch> documentos)
        {
            // A null or empty list is rejected as a whole. After this check, bad entries are
            // skipped one at a time.
            if (documentos == null || documentos.Count==0)
            {
                log.Warning("Recebida lista de documentos pendentes inválida para criação");
                return;
            }

            using (var dbcontext = new VELTADEXEntitiesContext())
            {
                // Entries are added in CodPagador order, and a null payer sorts as 0. For example,
                // payers 7, null and 3 are visited as null, 3, 7, and the null one is then
                // skipped.
                foreach (var doc in documentos.OrderBy(sel=>sel.Pagador != null ? sel.Pagador.CodPagador : 0))
                {

                    // These are the same checks as the single-create method, but a failed entry
                    // only logs a warning and moves on to the next one.
                    if (doc.Envio == DocumentoPendenteView.FormaEnvio.NaoDefinido || doc.Envio == DocumentoPendenteView.FormaEnvio.Mail
                        || doc.Condominio == null || doc.Pagador == null || doc.Modelo == null)
                    {
                        log.Warning("Recebido documento pendente inválido para criação");
                        continue;
                    }

                    dbcontext.DocumentosPendentes.Add(new DocumentoPendente
                    {
                        DataEntrada = DateTime.Now,
                        DataEstado = DateTime.Now,
                        Estado = (short)(doc.Envio == DocumentoPendenteView.FormaEnvio.CartaSimples ? (short)DocumentoPendenteView.EstadoPendente.WaitOK : (short)DocumentoPendenteView.EstadoPendente.WaitReg),
                        Tipo = (short)doc.Tipo,
                        FormaEnvio = (short)doc.Envio,
                        Condominio = doc.Condominio.ID,
                        Pagador = doc.Pagador.CodPagador,
                        TextoPredefinido = doc.Modelo.ID,
                        Divida = doc.ValorDivida
                    });


                }
                // This single SaveChanges writes every valid entry, so they are stored together
                // or, if it throws, none are stored.
                dbcontext.SaveChanges();
            }
        }

        /// <summary>
        /// Returns false for a null document or an unknown pendenteID. Otherwise it stamps the
        /// entry as Sent with the given issue date, place, generated registration and document ID,
        /// and sets DataEstado to the current time.
        /// </summary>
        public static bool TrataDocumentoPendente(int pendenteID, DocumentoKey doc, string registo, string local, DateTime data)
        {
            if (doc == null)
            {
                log.Warning("Recebido documento pendente inválido para tratamento");
                return false;
            }

            using (var dbcontext = new VELTADEXEntitiesContext())
            {
                DocumentoPendente pendente = dbcontext.DocumentosPendentes.Where(dp => dp.PendenteID == pendenteID).FirstOrDefault();

                if (pendente == null)
                    return false;

                pendente.DataEstado = DateTime.Now;
                pendente.Estado = (short)(DocumentoPendenteView.EstadoPendente.Sent);
                pendente.DataEmissao = data;
                pendente.Local = local;
                pendente.RegistoGerado = registo;
                pendente.DocumentoGerado = doc.ID;
                dbcontext.SaveChanges();
            }

            return true;
        }

        /// <summary>
        /// Only an unknown pendenteID gives false. Any existing entry is set to Cancelled with
        /// DataEstado set to now, whatever its current state.
        /// </summary>
        public static bool CancelDocumentoPendente(int pendenteID)
        {
            using (var dbcontext = new VELTADEXEntitiesContext())
            {
                DocumentoPendente pendente = dbcontext.DocumentosPendentes.Where(dp => dp.PendenteID == pendenteID).FirstOrDefault();

                if (pendente == null)
                    return false;

                pendente.DataEstado = DateTime.Now;
                pendente.Estado = (short)(DocumentoPendenteView.EstadoPendente.Cancelled);
                dbcontext.SaveChanges();
            }

            return true;
        }

    }
}
