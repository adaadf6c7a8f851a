/*
 * Reads stored documents for DocumentoController, opening a context from _dbContextFactory on each
 * call. GetQueryBase joins each document to its commonhold and, where present, its payer,
 * attorney, meeting and collective register. GetDocumentos narrows that query by the filter and
 * materializes it sorted. The two version lookups return the highest Versao in a matching set of
 * documents, or 0 when the set is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELTADEX.DAL;
using VELTADEX.DTO;
using VELTADEX.Entities.Search;
using VELTADEX.UTL;

namespace VELTADEX.Controllers.Documentos
{
    public partial class DocumentoController
    {
        /// <summary>
        /// Documents of the filter's commonhold, payer, meeting, type ("Tipo") and issue dates, by
        /// issue date.
        /// </summary>
        public List<DocumentoView> GetDocumentos(SearchFilter filter)
        {
            // A null filter yields an empty list rather than every document.
            if (filter == null)
                return new List<DocumentoView>();

            var tipo = filter.GetFilter<DocumentoKey.TipoDocumento>("Tipo");
            // The enum is turned into its int before the query, because Tipo is compared as an
            // int.
            var tipoId = tipo == null ? (int?)null : (int)tipo;
            var minDate = filter.MinDate?.Date;
            // MinDate is cut to midnight, and MaxDate passes through ToDayEnd before it becomes
            // the upper bound.
            var maxDate = filter.MaxDate?.ToDayEnd();
            var commonholdId = filter.CommonholdId;
            var holderId = filter.HolderId;
            var meetingId = filter.MeetingId;

            try
            {
                using (var dbcontext = _dbContextFactory())
                {
                    var query = GetQueryBase(dbcontext);
                    // Unlike the notice query, "-1" is not read as every commonhold here; only a
                    // null or empty code skips this filter.
                    if (!string.IsNullOrEmpty(commonholdId))
                        query = query.Where(sel => sel.Condominio.ID == commonholdId);
                    // The payer and meeting filters apply only to codes above 0.
                    if (holderId > 0)
                        query = query.Where(sel => sel.Pagador.ID == holderId);
                    if (meetingId > 0)
                        query = query.Where(sel => sel.CodAssembleia == meetingId);
                    if (tipoId != null)
                        query = query.Where(sel => sel.Tipo == tipoId.Value);
                    if (minDate != null)
                        query = query.Where(sel => sel.DataEmissao >= minDate.Value);
                    if (maxDate != null)
                        query = query.Where(sel => sel.DataEmissao <= maxDate.Value);

                    // ToList runs inside the using block, so the rows exist before the context is
                    // disposed. ID breaks ties between documents issued at the same moment, which
                    // keeps the order stable from call to call.
                    return query.OrderBy(sel => sel.DataEmissao).ThenBy(sel => sel.ID).ToList();
                }
            }
            catch (Exception e)
            {
                log.Error(e);
                // throw; rethrows after logging and keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Highest version of a type of document of the commonhold's meeting (0: of no meeting), 0
        /// when there is none.
        /// </summary>
        public int GetMaxVersaoDocumentoByAssembleia(string condominio, int assembleia, DocumentoKey.TipoDocumento tipo, string contexto)
        {
            var tipoId = (int)tipo;
            // A meeting of zero or below becomes null, so the query matches documents stored
            // without a meeting.
            int? codAssembleia = assembleia > 0 ? assembleia : (int?)null;

            using (var dbcontext = _dbContextFactory())
            {
                // DefaultIfEmpty(0) makes Max return 0 on an empty set instead of failing; for
                // example, versions 1, 2 and 4 give 4.
                return dbcontext.Documentos
                    .Where(d => d.CodCondominio == condominio && d.Tipo == tipoId && d.CodAssembleia == codAssembleia)
                    .Select(d => d.Versao)
                    .DefaultIfEmpty(0)
                    .Max();
            }
        }

        /// <summary>
        /// Highest version of the payer's documents of a type and subtype, 0 when there is none.
        /// </summary>
        public int GetMaxVersaoDocumentoBySubTipoCorrespondencia(string condominio, int condomino, DocumentoKey.TipoDocumento tipo, string subtipo)
        {
            var tipoId = (int)tipo;

            using (var dbcontext = _dbContextFactory())
            {
                // Follows the same pattern keyed on payer and SubTipo, with no meeting condition;
                // a payer with no such document gets 0.
                return dbcontext.Documentos
                    .Where(d => d.CodCondominio == condominio && d.CodPagador == condomino && d.Tipo == tipoId && d.SubTipo == subtipo)
                    .Select(d => d.Versao)
                    .DefaultIfEmpty(0)
                    .Max();
            }
        }

        /// <summary>
        /// The stored documents with their commonhold, payer, attorney and meeting; the collective
        /// register made for a document is the related document of that type.
        /// </summary>
        private static IQueryable<DocumentoView> GetQueryBase(IGCIEntitiesContext dbcontext)
        {
            // Held in a local so the query compares Tipo with a plain int value.
            var registo = (int)DocumentoKey.TipoDocumento.RegistoColetivo;

            // Only the commonhold is an inner join; a missing payer, attorney or meeting gives ID
            // 0 and a null name or date. A document with several collective-register children
            // appears once per child, and one with none gets IDDocumentoRegisto 0.
            return from d in dbcontext.Documentos
                   join tc in dbcontext.TCondominio on d.CodCondominio equals tc.CodCondominio
                   join tp in dbcontext.TPagador on d.CodPagador equals (int?)tp.CodPagador into pagadores
                   from tp in pagadores.DefaultIfEmpty()
                   join pr in dbcontext.TProcurador on d.CodProcurador equals (int?)pr.CodProcurador into procuradores
                   from pr in procuradores.DefaultIfEmpty()
                   join ta in dbcontext.TAssembleia on d.CodAssembleia equals (int?)ta.CodAssembleia into assembleias
                   from ta in assembleias.DefaultIfEmpty()
                   join r in dbcontext.Documentos.Where(r => r.Tipo == registo) on (int?)d.DocumentoID equals r.ParentID into registos
                   from r in registos.DefaultIfEmpty()
                   select new DocumentoView
                   {
                       ID = d.DocumentoID,
                       Tipo = d.Tipo,
                       SubTipo = d.SubTipo,
                       Condominio = new CondominioKey { ID = tc.CodCondominio, Nome = tc.Nome },
                       Pagador = new PagadorView { ID = tp == null ? 0 : tp.CodPagador, Nome = tp == null ? null : tp.Nome },
                       Procurador = new ProcuradorKey { ID = pr == null ? 0 : pr.CodProcurador, Nome = pr == null ? null : pr.Nome },
                       CodAssembleia = d.CodAssembleia ?? 0,
                       DataAssembleia = ta == null ? null : ta.Data,
                       Ata = d.Ata,
                       Registo = d.Registo,
                       DataEmissao = d.DataEmissao,
                       Versao = d.Versao,
                       IDDocumentoRegisto = r == null ? 0 : r.DocumentoID
                   };
        }
    }
}
