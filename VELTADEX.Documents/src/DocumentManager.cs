/*
 * Stores and looks up document index rows in a database through DocumentDbContext, and keeps each
 * row's repository file on disk in step with it through PathBuilder. The query methods map
 * ImportedDocument rows to Document objects. Most of them log any exception and return an empty
 * list, null or false instead of throwing. IndexDocument is the main write path. It resolves a
 * relative path, finds the latest version of the same document, then inserts, re-versions or
 * replaces the row. It saves that change before copying the file and removes a superseded file
 * afterwards. DeleteDocument works the other way round: it removes the file first and deletes the
 * row only when that succeeds.
 */
using VELTADEX.UTL;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Serilog;
using VELTADEX.Documents.Models;
using Entity = VELTADEX.Entities;
using VELTADEX.Entities.People;
using VELTADEX.Entities.Commonholds;
using VELTADEX.DTO;
using System.Data.Entity;

namespace VELTADEX.Documents
{
	public class DocumentManager
	{
		/// <summary>
		/// One logger shared by all instances, tagged with this class as its source context.
		/// </summary>
		protected static readonly ILogger log = Log.ForContext(typeof(DocumentManager));

		/// <summary>
		/// Returns the row with the highest Version for this owner type, owner, document type,
		/// commonhold and holder, or null when none exists; IndexDocument uses it to choose between
		/// creating, re-versioning and replacing.
		/// </summary>
		private static ImportedDocument GetDocumentLatestVersion(Document doc, string condominio, int? pagador)
		{
			using (var context = new DocumentDbContext())
			{
				var ret = context.ImportedDocuments.Where(t => t.OwnerTypeId == doc.OwnerAsString &&
															   t.OwnerId == doc.OwnerID &&
															   t.TypeId == doc.ContextAsString &&
															   t.CommonholdId == condominio &&
															   t.HolderId == pagador).OrderByDescending(sel => sel.Version).FirstOrDefault();
				return ret;
			}
		}

		/// <summary>
		/// A null commonhold returns an empty list without touching the database; a null
		/// contextType or a null subjects list simply skips that filter.
		/// </summary>
		public List<Document> GetDocuments(CondominioKey condominio, DocumentContextProperty contextProperty, DocumentContextType contextType, List<string> subjects = null, PagadorKey pagador = null)
		{
			if (condominio == null) return new List<Document>();
			try
			{
				log.Information("A obter documentos do condominio " + condominio);

				// The values are characters, and their one-character strings are the keys
				// stored in the type columns.
				var propriedade = contextProperty.ToString();
				var tipo = contextType?.ToString();
				// A pagador ID of 0 is the "no holder" marker: the query below then matches
				// documents of every holder.
				var pag = pagador != null ? pagador.ID : 0;
				using (var context = new DocumentDbContext())
				{
					var ret = context.ImportedDocuments.Where(doc => doc.CommonholdId == condominio.ID && doc.OwnerTypeId == propriedade && (pag == 0 || doc.HolderId == pag)).Select(doc => new Document()
					{
						ID = doc.Id,
						ExternalID = doc.ExternalId,
						OwnerID = doc.OwnerId,
						DateEntry = doc.CreatedOn,
						DateCreation = doc.Date,
						Path = doc.PathInRepository,
						HolderId = doc.HolderId,
						ContextAsString = doc.TypeId,
						OwnerAsString = doc.OwnerTypeId,
						Version = doc.Version
					
					});

					// The filter is added to the IQueryable before ToList, so it still runs in the
					// database rather than in memory.
					if (subjects != null)
						ret = ret.Where(sel => subjects.Contains(sel.OwnerID));

					if (tipo != null)
						ret = ret.Where(sel => sel.ContextAsString == tipo);

					return ret.ToList();
				}
			}
			catch (Exception ex)
			{
				log.Error(ex);
				return new List<Document>();
			}

		}

		/// <summary>
		/// Returns null both when no row has this id and when the query throws.
		/// </summary>
		public Document GetDocument(int id)
		{
			try
			{
				log.Information("A obter documento " + id);

				using (var context = new DocumentDbContext())
				{
					var ret = context.ImportedDocuments.Where(doc => doc.Id == id).Select(doc => new Document()
					{
						ID = doc.Id,
						ExternalID = doc.ExternalId,
						OwnerID = doc.OwnerId,
						DateEntry = doc.CreatedOn,
						DateCreation = doc.Date,
						Path = doc.PathInRepository,
						HolderId = doc.HolderId,
						ContextAsString = doc.TypeId,
						OwnerAsString = doc.OwnerTypeId,
						Version = doc.Version
					}).FirstOrDefault();

					return ret;
				}
			}
			catch (Exception ex)
			{
				log.Error(ex);
				return null;
			}

		}

		/// <summary>
		/// A null subject matches documents of any owner; the projection is only used to test
		/// whether a first row exists.
		/// </summary>
		public bool ExistsDocument(CondominioKey condominio, DocumentContextProperty contextProperty, DocumentContextType contextType, string subject = null)
		{
			try
			{
				var propriedade = contextProperty.ToString();
				var tipo = contextType.ToString();
				using (var context = new DocumentDbContext())
				{
					var ret = context.ImportedDocuments.Where(doc => doc.CommonholdId == condominio.ID && doc.OwnerTypeId == propriedade && doc.TypeId == tipo && (subject == null || doc.OwnerId == subject)).Select(doc => new Document()
					{
						ID = doc.Id,
						ExternalID = doc.ExternalId,
						OwnerID = doc.OwnerId,
						DateEntry = doc.CreatedOn,
						DateCreation = doc.Date,
						Path = doc.PathInRepository,
						HolderId = doc.HolderId,
						ContextAsString = doc.TypeId,
						OwnerAsString = doc.OwnerTypeId,
						Version = doc.Version
					}).FirstOrDefault();

					return ret != null;
				}
			}
			catch (Exception ex)
			{
				log.Error(ex);
				return false;
			}
		}

		/// <summary>
		/// Unlike ExistsDocument, this loads all matching rows, so it can check each subject
		/// separately.
		/// </summary>
		public bool ExistAllDocuments(CondominioKey condominio, DocumentContextProperty contextProperty, DocumentContextType contextType, List<string> subjects)
		{
			try
			{
				var propriedade = contextProperty.ToString();
				var tipo = contextType.ToString();
				using (var context = new DocumentDbContext())
				{
					var query = context.ImportedDocuments.Where(doc => doc.CommonholdId == condominio.ID && doc.OwnerTypeId == propriedade && doc.TypeId == tipo).Select(doc => new Document()
					{
						ID = doc.Id,
						ExternalID = doc.ExternalId,
						OwnerID = doc.OwnerId,
						DateEntry = doc.CreatedOn,
						DateCreation = doc.Date,
						Path = doc.PathInRepository,
						HolderId = doc.HolderId,
						ContextAsString = doc.TypeId,
						OwnerAsString = doc.OwnerTypeId,
						Version = doc.Version
					});

					if (subjects != null)
						query = query.Where(sel => subjects.Contains(sel.OwnerID));

					// Example: subjects ["A","B"] with a document only for "A" gives false; an
					// empty subjects list filters every row out, so Count is 0 and the result is
					// false.
					var docs = query.ToList();

					// True when at least one document matched and, if a subject list was given,
					// every subject in it has a document.
					return (subjects == null || subjects.All(s => docs.Any(d => d.OwnerID == s))) && docs.Count > 0;
				}
			}
			catch (Exception ex)
			{
				log.Error(ex);
				return false;
			}
		}

		/// <summary>
		/// Exceptions from the context are not caught here, unlike in the query methods, so they
		/// reach the caller.
		/// </summary>
		public bool DeleteDocument(int documentID, bool deleteParent)
		{
			using (var dbDocument = new DocumentDbContext())
			{
				var retIndex = dbDocument.ImportedDocuments.Where(t => t.Id == documentID).SingleOrDefault();

				// The file is removed before the row; if RemoveIndex returns false the row is kept
				// and the method returns false. A file that no longer exists counts as removed, so
				// the row can still be deleted.
				if (retIndex != null && RemoveIndex(retIndex.PathInRepository, deleteParent))
				{
					dbDocument.ImportedDocuments.Remove(retIndex);
					return dbDocument.SaveChanges() > 0;
				}
			}

			return false;
		}

		public List<VELTADEXKey<string>> GetContextProprietarios()
		{
			try
			{
				using (var context = new DocumentDbContext())
				{
					return context.ImportedDocumentPropertyTypes.Select(t => new VELTADEXKey<string>() { ID = t.Id, Nome = t.Description }).ToList();
				}
			}
			catch (Exception ex)
			{
				log.Error(ex);
				return new List<VELTADEXKey<string>>();
			}
		}

		public List<VELTADEXKey<string>> GetContextNegocio()
		{
			try
			{
				using (var context = new DocumentDbContext())
				{
					return context.ImportedDocumentBusinessAreas.Select(t => new VELTADEXKey<string>() { ID = t.Id, Nome = t.Description }).ToList();
				}
			}
			catch (Exception ex)
			{
				log.Error(ex);
				return new List<VELTADEXKey<string>>();
			}
		}


		public List<VELTADEXKey<string>> GetContextNegocioTipo(DocumentContextBusinessArea contextNegocio)
		{
			try
			{
				// The business area's value is turned into a char, and that single-character
				// string is the key stored in BusinessAreaId.
				var contexto = ((char)contextNegocio.Value).ToString();
				using (var context = new DocumentDbContext())
				{
					return context.ImportedDocumentTypes.Where(t => t.BusinessAreaId == contexto).Select(t => new VELTADEXKey<string>() { ID = t.Id, Nome = t.Description }).ToList();
				}
			}
			catch (Exception ex)
			{
				log.Error(ex);
				return new List<VELTADEXKey<string>>();
			}
		}

		public List<CondominioKey> GetCondominios()
		{
			using (var context = new DocumentDbContext())
			{
				return context.Commonholds.Select(t => new CondominioKey() { ID = t.Id, Nome = t.Name }).ToList();
			}
		}

		public List<PagadorKey> GetPagadores(CondominioKey condominio)
		{
			using (var context = new DocumentDbContext())
			{
				// A holder can appear in several history rows of the same commonhold; Distinct
				// reduces the result to one entry per Id and Name pair.
				return context.UnitHoldersHistory.Join(context.Holders, tpc => tpc.HolderId, tp => tp.Id, (tpc, tp) => new { tpc, tp }).Where(h => h.tpc.CommonholdId == condominio.ID).Select(tp =>
																						  new PagadorKey()
																						  {
																							  ID = tp.tp.Id,
																							  Nome = tp.tp.Name
																						  }).Distinct().ToList();
			}
		}

		public List<FracaoKey> GetFracoes(CondominioKey condominio)
		{
			using (var context = new DocumentDbContext())
			{
				// Joining commonholds to units and filtering on the commonhold id returns only the
				// units of that commonhold.
				return context.Commonholds.Join(context.Units, tc => tc.Id, tf => tf.CommonholdId, (tc, tf) => new { tc, tf }).Where(h => h.tc.Id == condominio.ID).Select(tf =>
																						  new FracaoKey()
																						  {
																							  ID = tf.tf.Id,
																							  Nome = tf.tf.Name
																						  }).ToList();
			}

		}

		/// <summary>
		/// Efetua a indexação no filesystem
		/// </summary>
		/// <param name="builder">Construtor do path</param>
		/// <param name="sourceFile">Caminho do ficheiro</param>
		/// <param name="filename">Nome a atribuir ao ficheiro</param>
		/// <param name="document">Entidade documento</param>
		/// <param name="deleteSource">Indica se é para apagar o origem da cópia</param>
		/// <param name="replaceExistingDocument">
		/// Indica se é para apagar e sobrepor os documentos em caso de existirem ou caso contrário criar
		/// uma nova versão do ficheiro com mesmo nome mas numero de versão incrementado
		/// </param>
		/// <returns>Sucesso da operação</returns>
		public bool IndexDocument(PathBuilder builder, string sourceFile, string filename, Document document, bool deleteSource = false, bool replaceExistingDocument = true)
		{
			try
			{
				// The caller gets false, not an exception, when any of these inputs is missing.
				if (builder == null || String.IsNullOrWhiteSpace(sourceFile) || document == null)
					return false;

				if (String.IsNullOrWhiteSpace(filename))
					filename = PathBuilder.GetFileName(sourceFile);

				// The path is relative to the repository root; GetFullPath turns it into an
				// absolute path after the save.
				var relativeFullPath = builder.BuildPath(document.Context, filename);
				// ":" is BuildPath's failure value (chain not allowed, no name or no root): never a path.
				if (relativeFullPath == ":")
					return false;
				var fullPath = String.Empty;
				string oldPath = null;
				using (var context = new DocumentDbContext())
				{

					// An explicit holder on the document wins over the one the builder supplies;
					// the same value is used both for the lookup and for a new row.
					var holder = document.HolderId ?? builder.GetCodPagador();
					var i = GetDocumentLatestVersion(document, builder.GetCodCondominio(), holder);
					if (i == null)
					{
						log.Information("A criar novo documento");
						i = new ImportedDocument()
						{
							CreatedOn = DateTime.Now,
							PathInRepository = relativeFullPath,
							OwnerTypeId = document.OwnerAsString,
							CommonholdId = builder.GetCodCondominio(),
							HolderId = holder,
							TypeId = document.ContextAsString,
							Date = document.DateCreation,
							ExternalId = document.ExternalID,
							OwnerId = document.OwnerID,
							Version = 1
						};
						context.ImportedDocuments.Add(i);
					}
					else if (!replaceExistingDocument)
					{
						log.Information("A criar nova versão de documento");
						// The loaded entity is reused: its Version is bumped and it is marked
						// Added, so SaveChanges inserts a new row and the earlier version's row
						// stays. Example: latest Version 2 gives a new row with Version 3 and path
						// GenerateVersion(relativeFullPath, 3).
						i.Version += 1;
						i.PathInRepository = PathBuilder.GenerateVersion(relativeFullPath, i.Version);
						context.Entry(i).State = EntityState.Added;
					}
					else
					{
						log.Information("A substituir documento");
						// The old file is kept until the new file has been copied, so a failed
						// save or copy does not remove it.
						oldPath = i.PathInRepository;
						i.PathInRepository = relativeFullPath;
						// Marking the entity Modified attaches it to this context, so SaveChanges
						// updates the existing row in place with the new path and keeps its
						// Version.
						context.Entry(i).State = EntityState.Modified;
					}

					// The database change is committed here, before any file is written. The new
					// Id and path are then copied back onto the caller's document.
					context.SaveChanges();

					document.ID = i.Id;
					document.Path = i.PathInRepository;
					fullPath = PathBuilder.GetFullPath(i.PathInRepository);
				}

				log.Information("A atualizar no filesytem");
				var created = PathBuilder.Create(sourceFile, fullPath, deleteSource, replaceExistingDocument);
				// The old file is deleted only after a successful copy, and only when its full
				// path differs from the new one ignoring case. When the two paths match, Create
				// has already written over that file.
				if (created && oldPath != null && string.Compare(PathBuilder.GetFullPath(oldPath), fullPath, StringComparison.OrdinalIgnoreCase) != 0)
					PathBuilder.Delete(PathBuilder.GetFullPath(oldPath), false);
				return created;

			}
			catch (System.Data.Entity.Validation.DbEntityValidationException vex)
			{
				// All validation messages from every failing entity are joined with ";" into a
				// single log entry.
				log.Error(vex.Message + " -----> " + vex.EntityValidationErrors.Select(sel => sel.ValidationErrors.Select(x => x.ErrorMessage).Aggregate((prev, curr) => prev + ";" + curr)).Aggregate((prev, curr) => prev + ";" + curr), vex);
				return false;
			}
			catch (Exception ex)
			{
				log.Error(ex);
				return false;
			}
		}

		/// <summary>
		/// Guarda o ficheiro físico no filesystem
		/// </summary>
		/// <param name="sourceFile">Caminho do ficheiro</param>
		/// <param name="generatedPath">Caminho em que foi gerado</param>
		/// <param name="deleteSource">Indica se é para apagar o origem da cópia</param>
		/// <param name="replaceExistingDocument">Substitui o documento em caso de existir</param>
		/// <returns>Sucesso da operação</returns>
		public bool SavePhysicalDocument(string sourceFile, bool deleteSource, bool replaceExistingDocument, out string generatedPath)
		{
			// Assigned first so the out parameter has a value on every path, including the early
			// return.
			generatedPath = null;
			try
			{
				if (string.IsNullOrWhiteSpace(sourceFile)) return false;

				var filename = PathBuilder.GetFileName(sourceFile);
				generatedPath = PathBuilder.GetFullReportPath(filename);

				// If the source already is the report path (exact ordinal match), nothing is
				// copied and the call succeeds.
				return string.CompareOrdinal(sourceFile, generatedPath) == 0 ||
					   PathBuilder.Create(sourceFile, generatedPath, deleteSource, replaceExistingDocument);

			}
			catch (Exception ex)
			{
				log.Error(ex);
				return false;
			}
		}

		public bool OpenIndex(string file)
		{
			// Takes a path stored in the index (relative to the repository) and resolves it before
			// opening.
			return OpenFile(PathBuilder.GetFullPath(file));
		}

		public bool OpenFile(string file)
		{
			try
			{
				// A path that does not exist returns false without calling the opener.
				if (PathBuilder.ValidatePathExists(file))
				{
					VELTADEX.DAL.DocumentPersistance.Open(file);

					return true;
				}

				return false;
			}
			catch (Exception ex)
			{
				log.Error(ex);
				return false;
			}
		}

		/// <summary>
		/// A file that is already missing counts as success, so DeleteDocument can still remove its
		/// row; only a failed delete or an exception returns false.
		/// </summary>
		private static bool RemoveIndex(string file, bool removeParent = false)
		{
			try
			{
				var path = PathBuilder.GetFullPath(file);
				return PathBuilder.ValidatePathExists(path) ? PathBuilder.Delete(path, removeParent) : true;
			}
			catch (Exception ex)
			{
				log.Error(ex);
				return false;
			}
		}
	}
}
