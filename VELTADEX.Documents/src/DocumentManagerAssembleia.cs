/*
 * Reads the imported documents filed under one condominium assembly and turns them into
 * DocumentByAssembleia rows. Each method opens its own DocumentDbContext and filters
 * ImportedDocuments by condominium, by owner type "A" and by the assembly ID as text. Each row is
 * marked with whether it holds the highest stored version of its document. The payer variant
 * starts from the payers linked to the condominium and left-joins their documents, so it also
 * returns payers that have no document. Exceptions are logged and turned into an empty list, so
 * callers cannot tell a failure from an assembly with no documents.
 */
using Serilog;
using VELTADEX.Documents.Models;
using VELTADEX.UTL;
using System;
using System.Collections.Generic;
using System.Linq;
using VELTADEX.DTO;
using VELTADEX.Entities;
using DocumentFormat.OpenXml;
using VELTADEX;
using VELTADEX.Controllers;
using VELTADEX.Entities.People;

namespace VELTADEX.Documents
{
    public class DocumentManagerAssembleia: DocumentManager
    {
        #region Documents

        /// <summary>
        /// Returns every stored version of each matching document, not just the latest, and callers
        /// pick current rows through IsMaxVersion. The inner join to Commonholds drops any document
        /// whose CommonholdId has no commonhold row.
        /// </summary>
        public List<DocumentByAssembleia> GetDocumentsAssembleia(CondominioKey condominio, AssembleiaKey assembleia)
        {

            try
            {
                using (var dbContext = new DocumentDbContext())
                {
                    // OwnerTypeId and OwnerId are strings, so the owner type is built as the
                    // string "A" and the assembly ID is compared through ToString.
                    var propriedade = 'A'.ToString();
                    // maxVersion is the highest Version among rows sharing this document's
                    // commonhold, owner, Type and ExternalId. The int? cast makes Max give null on
                    // an empty set instead of throwing. For example, if versions 1, 2 and 3 share
                    // an ExternalId, only the version 3 row gets IsMaxVersion true.
                    var documentos = from doc in dbContext.ImportedDocuments.Where(sel => sel.CommonholdId == condominio.ID &&
                                                                      sel.OwnerTypeId == propriedade &&
                                                                      sel.OwnerId == assembleia.ID.ToString())
                                     join tc in dbContext.Commonholds on doc.CommonholdId equals tc.Id
                                     let maxVersion = dbContext.ImportedDocuments.Where(
                                            sel => sel.CommonholdId == doc.CommonholdId &&
                                                   sel.OwnerTypeId == doc.OwnerTypeId &&
                                                   sel.OwnerId == doc.OwnerId &&
                                                   sel.Type == doc.Type &&
                                                   sel.ExternalId == doc.ExternalId).Max(sel => (int?)sel.Version)
                                     select new DocumentByAssembleia()
                                     {
                                         // The assembly and condominium keys are rebuilt from the
                                         // arguments, not read from the database, so Data, Ata and
                                         // Nome echo whatever the caller passed.
                                         Assembleia = new AssembleiaKey()
                                         {
                                             ID = assembleia.ID,
                                             Data = assembleia.Data,
                                             Ata = assembleia.Ata
                                         },
                                         Condominio = new CondominioKey()
                                         {
                                             ID = condominio.ID,
                                             Nome = condominio.Nome
                                         },

                                         ID = doc.Id,
                                         ExternalID = doc.ExternalId,
                                         OwnerID = doc.OwnerId,
                                         DateEntry = doc.CreatedOn,
                                         DateCreation = doc.Date,
                                         Name = doc.PathInRepository,
                                         ContextAsString = doc.TypeId,
                                         OwnerAsString = doc.OwnerTypeId,
                                         Version = doc.Version,
                                         IsMaxVersion = (doc.Version == maxVersion)

                                     };



                    // ToList runs the query while the context is still open. A deferred query
                    // returned past the using block would run against a disposed context.
                    return documentos.ToList();

                }

            }
            catch (Exception Ex)
            {
                // Any failure, including a database or translation error, is only logged here.
                log.Error(Ex);
                return new List<DocumentByAssembleia>();
            }
        }

      
        /// <summary>
        /// Yields one row for each payer and matching document pair. A payer with no document for
        /// this assembly still gets one row, with empty document fields and that payer's details.
        /// </summary>
        public List<DocumentByAssembleia> GetDocumentsAssembleiaPagador(CondominioKey condominio, AssembleiaKey assembleia)
        {

            try
            {
                using (var dbContext = new DocumentDbContext())
                {
                    // As in GetDocumentsAssembleia, the owner type is the string "A".
                    var propriedade = 'A'.ToString();

                    // One row per payer linked to the condominium through unit history; a payer
                    // with several history rows is grouped by Id and keeps the lowest HolderTypeId
                    // (an aggregate: the SQLite provider has no APPLY join for a group's first row).
                    var pagadores = (from dbHolders in dbContext.Holders
                                     join dbHistory in dbContext.UnitHoldersHistory on dbHolders.Id equals dbHistory.HolderId
                                     where dbHistory.CommonholdId == condominio.ID
                                     select new { dbHolders, dbHistory }
                                     ).GroupBy(sel => new { sel.dbHolders.Id, sel.dbHolders.Name }, sel => sel.dbHistory.HolderTypeId).Select(tpp => new { Pagador = tpp.Key, HolderTypeId = tpp.Min() });

                    // The from clause with DefaultIfEmpty is a left join, so doc is null for
                    // payers with no match. maxVersion here also matches HolderId and compares
                    // TypeId, so versions are counted separately for each payer.
                    var documentos = from tp in pagadores
                                     from doc in dbContext.ImportedDocuments.Where(sel => sel.CommonholdId == condominio.ID &&
                                                                      sel.OwnerTypeId == propriedade &&
                                                                      sel.OwnerId == assembleia.ID.ToString() &&
                                                                      (sel.HolderId != null && sel.HolderId == tp.Pagador.Id)).DefaultIfEmpty()
                                     let maxVersion = dbContext.ImportedDocuments.Where(
                                            sel => sel.CommonholdId == doc.CommonholdId &&
                                                   sel.HolderId == doc.HolderId &&
                                                   sel.OwnerTypeId == doc.OwnerTypeId &&
                                                   sel.OwnerId == doc.OwnerId &&
                                                   sel.TypeId == doc.TypeId &&
                                                   sel.ExternalId == doc.ExternalId).Max(sel => (int?)sel.Version)
                                     select new DocumentByAssembleia()
                                     {
                                         // Each doc field is guarded for the unmatched case. A
                                         // payer with no document gets ID 0, Version 0, null
                                         // strings and dates, and IsMaxVersion false. IsMaxVersion
                                         // is also false when maxVersion is null.
                                         Assembleia = new AssembleiaKey()
                                         {
                                             ID = assembleia.ID,
                                             Data = assembleia.Data,
                                             Ata = assembleia.Ata
                                         },
                                         Condominio = new CondominioKey()
                                         {
                                             ID = condominio.ID,
                                             Nome = condominio.Nome
                                         },

                                         ID = (doc == null ? 0 : doc.Id),
                                         ExternalID = (doc == null ? null : doc.ExternalId),
                                         OwnerID = (doc == null ? null : doc.OwnerId),
                                         DateEntry = (doc == null ? new DateTime?() : doc.CreatedOn),
                                         DateCreation = (doc == null ? new DateTime?() : doc.Date),
                                         Name = (doc == null ? null : doc.PathInRepository),
                                         ContextAsString = (doc == null ? null : doc.TypeId),
                                         OwnerAsString = (doc == null ? null : doc.OwnerTypeId),
                                         Version = (doc == null ? 0 : doc.Version),
                                         IsMaxVersion = (doc == null || maxVersion == null ? false : doc.Version == maxVersion),
                                         Pagador = (tp == null ? null : new Pagador()
                                         {
                                             CodPagador = tp.Pagador.Id,
                                             Nome = tp.Pagador.Name,
                                             TipoAsShort = tp.HolderTypeId
                                         })
                                     };



                    // As above, the query is materialised before the context is disposed.
                    return documentos.ToList();

                }

            }
            catch (Exception Ex)
            {
                // Failures are handled the same way as in GetDocumentsAssembleia: logged, then
                // returned as an empty list.
                log.Error(Ex);
                return new List<DocumentByAssembleia>();
            }
        }
        #endregion

    }
}
