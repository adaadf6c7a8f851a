/*
 * Reads and removes stored documents, and each call opens its own context from the injected
 * factory and disposes it before returning. Listing materialises a base query, opening writes a
 * document's PDF bytes through the persistence handler under a name built from its type, and
 * removal deletes by key.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Validation;
using System.Linq;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.UTL;
using Serilog;

namespace VELTADEX.Controllers.Documentos
{
    public partial class DocumentoController : BaseController
    {
        private readonly IPersistanceHandler _persistanceHandler;
        private readonly Func<IGCIEntitiesContext> _dbContextFactory;
        private static readonly ILogger log = Log.ForContext(typeof(DocumentoController));

        public DocumentoController(IPersistanceHandler persistanceHandler, Func<IGCIEntitiesContext> dbContextFactory)
        {
            _persistanceHandler = persistanceHandler;
            _dbContextFactory = dbContextFactory;
        }

        public List<DocumentoView> GetDocumentos()
        {
            using (var dbcontext = _dbContextFactory())
            {
                // ToList runs the query while the context is still open, because returning the
                // bare query would leave it bound to a disposed context.
                return GetQueryBase(dbcontext).ToList();
            }

        }

        public bool OpenDocumento(int documento)
        {
            if (documento <= 0)
            {
                log.Warning("Tentativa de abrir um documento com indice invalido");
                return false;
            }

            using (var dbcontext = _dbContextFactory())
            {
                // First throws when no row has this ID, so an unknown positive ID ends in an
                // exception rather than false. Only PDF and Tipo are fetched.
                var doc = dbcontext.Documentos.Where(t => t.DocumentoID == documento).Select(t => new { t.PDF, t.Tipo }).First();
                // The enum member name for Tipo becomes both the first argument and part of the
                // file name, so a member named X gives "TempFile_X".
                var tipodocid = ((DocumentoKey.TipoDocumento)doc.Tipo).ToString();
                _persistanceHandler.SavePDF(tipodocid, null, doc.PDF, "TempFile_" + tipodocid, true);
                return true;
            }
        }

        public bool RemoveDocumento(int documento)
        {
            using (var dbcontext = _dbContextFactory())
            {
                try
                {
                    // A stub holding only the key is attached so the row is deleted without
                    // loading it first.
                    Documento toremove = new Documento { DocumentoID = documento };
                    dbcontext.Documentos.Attach(toremove);

                    dbcontext.Documentos.Remove(toremove);
                    return dbcontext.SaveChanges() > 0;
                }
                catch (DbEntityValidationException e)
                {
                    // Messages are joined with ';' within each entity and then across entities, so
                    // errors A and B on one entity and C on another give "A;B;C".
                    log.Error(e.Message + " -----> " + e.EntityValidationErrors.Select(sel => sel.ValidationErrors.Select(x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate((prev, curr) => prev + ";" + curr), e);
                    return false;
                }
                catch (Exception e)
                {
                    log.Error(e);
                    throw;
                }

            }

        }
    }
}
