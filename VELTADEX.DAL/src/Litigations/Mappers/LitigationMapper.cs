using System;
using System.Collections.Generic;
using System.Linq;
using VELTADEX.DAL.Litigations.Models;
using VELTADEX.Entities;
using VELTADEX.Entities.Litigations;
using Newtonsoft.Json;

namespace VELTADEX.DAL.Litigations.Mappers
{
    /// <summary>
    /// Litigation data to entity mapper.
    /// </summary>
    public static class LitigationMapper
    {
        /// <summary>
        /// Maps a litigation DAO model into an entity.
        /// </summary>
        /// <param name="model">Data object (DAO)</param>
        /// <returns>Litigation entity</returns>
        public static Litigation ToEntity(this LitigationDAO model)
        {
            // The remaining lines assume a loaded litigator; a litigation read without Include of
            // Litigator makes the mapping throw.
            if (model == null)
                return null;

            // deserialize the json elements
            var documents = JsonConvert.DeserializeObject<IEnumerable<LitigationDocumentDAO>>(model.Documents) ?? Array.Empty<LitigationDocumentDAO>();
            // A stored value of the JSON null literal deserializes to null and becomes an empty
            // collection.
            var notes = JsonConvert.DeserializeObject<IEnumerable<LitigationNoteDAO>>(model.Notes) ?? Array.Empty<LitigationNoteDAO>();

            // Documents and notes are mapped lazily, so each enumeration of the entity's
            // collections builds new objects.
            return new Litigation(model.Id, model.CommonholdId, model.Litigator.ToEntity(), model.Description, model.Value, model.StartDate, model.EndDate,
                model.CreatedAt, model.CreatedBy, documents.ToEntity(), notes.ToEntity());
        }

        /// <summary>
        /// Maps a collection of litigations into Entity model.
        /// </summary>
        /// <param name="model">Collection of Data object (DAO)</param>
        /// <returns>Collection of Entity of Litigation</returns>
        internal static IEnumerable<Litigation> ToEntity(this IEnumerable<LitigationDAO> model)
             => model?.Select(x => x.ToEntity()).ToArray() ?? Array.Empty<Litigation>();

        /// <summary>
        /// Maps a litigator DAO model into an entity.
        /// </summary>
        /// <param name="model">Data object (DAO)</param>
        /// <returns>Litigator entity</returns>
        internal static Litigator ToEntity(this LitigatorDAO model)
        {
            // Has no null check, so a litigation without a litigator throws here.
            return new Litigator(model.Id, model.Name, model.Address, model.PhoneNumber, model.Email);
        }

        /// <summary>
        /// Maps a collection of Litigator into Entity model.
        /// </summary>
        /// <param name="model">Collection of Data object (DAO)</param>
        /// <returns>Collection of Entity of litigator</returns>
        internal static IEnumerable<Litigator> ToEntity(this IEnumerable<LitigatorDAO> model)
             => model?.Select(x => x.ToEntity()).ToArray() ?? Array.Empty<Litigator>();

        /// <summary>
        /// Maps a document DAO model into an entity.
        /// </summary>
        /// <param name="model">Data object (DAO)</param>
        /// <returns>Litigation Document entity</returns>
        internal static LitigationDocument ToEntity(this LitigationDocumentDAO model)
        {
            return new LitigationDocument(model.Id, model.DocumentPath, model.CreatedAt, model.CreatedBy, model.Active);
        }
        /// <summary>
        /// Maps a collection of document DAO models into entities.
        /// </summary>
        /// <param name="model">Data object (DAO)</param>
        /// <returns>Collection of litigation document</returns>
        internal static IEnumerable<LitigationDocument> ToEntity(this IEnumerable<LitigationDocumentDAO> model)
            => model?.Select(x => x.ToEntity()) ?? Enumerable.Empty<LitigationDocument>();

        /// <summary>
        /// Maps a note DAO model into an entity.
        /// </summary>
        /// <param name="model">Data object (DAO)</param>
        /// <returns>Litigation note entity</returns>
        internal static LitigationNote ToEntity(this LitigationNoteDAO model)
        {
            return new LitigationNote(model.Id, model.Title, model.Description, model.CreatedAt, model.CreatedBy);
        }

        /// <summary>
        /// Maps a collection of note DAO models into entities.
        /// </summary>
        /// <param name="model">Data object (DAO)</param>
        /// <returns>Collection of litigation note</returns>
        internal static IEnumerable<LitigationNote> ToEntity(this IEnumerable<LitigationNoteDAO> model)
            => model?.Select(x => x.ToEntity()) ?? Enumerable.Empty<LitigationNote>();

        /// <summary>
        /// Entity to data object mapper.
        /// </summary>
        /// <param name="model">Entity object</param>
        /// <returns>Litigation data object (DAO)</returns>
        public static LitigationDAO ToDAO(this Litigation model)
        {
            // Passing the litigation identifier stamps every document and note with it, so the
            // stored JSON always names its owning litigation.
            var documents = model.Documents.ToDAOInternal(model.Id) ?? new List<LitigationDocumentDAO>();
            var notes = model.Notes.ToDAOInternal(model.Id) ?? new List<LitigationNoteDAO>();
            // LitigatorId and Litigator are both filled from the same entity, so the repository
            // can decide by identifier whether to add or attach.
            return new LitigationDAO
            {
                Id = model.Id,
                CommonholdId = model.CommonholdId,
                LitigatorId = model.Litigator.Id,
                Litigator = model.Litigator.ToDAO(),
                Description = model.Description,
                Value = model.Value,
                StartDate = model.StartDate,
                EndDate = model.EndDate,
                CreatedAt = model.CreatedAt,
                CreatedBy = model.CreatedBy,
                Documents = JsonConvert.SerializeObject(documents),
                Notes = JsonConvert.SerializeObject(notes)
            };
        }

        /// <summary>
        /// Losgic for litigator parser object to internal Litison database.
        /// </summary>
        /// <param name="model">The Litisson Litigator like</param>
        /// <returns>Litison litigator model.</returns>
        internal static LitigatorDAO ToDAO(this Litigator model)
        {
            // Has no null check; a litigation entity without a litigator makes ToDAO throw.
            return new LitigatorDAO
            {
                Id = model.Id,
                Name = model.Name,
                Address = model.Address,
                PhoneNumber = model.PhoneNumber,
                Email = model.Email
            };
        }

        /// <summary>
        /// Logic to parser Litigation Document Object in Litison session to an internal model.
        /// </summary>
        /// <param name="model">The Litisson Litigation Document like</param>
        /// <returns>Litison Litigation document model</returns>
        internal static LitigationDocumentDAO ToDAO(this LitigationDocument model)
        {
            if (model == null)
                return null;
            // Called with no litigation identifier, so LitigationId stays null in the result.
            return ToDAOInternal(model);
        }

        /// <summary>
        /// Logic to parser Litigation Document Object in Litison session to an internal model.
        /// </summary>
        /// <param name="model">The Litisson Litigation Document like</param>
        /// <returns>Litison Litigation document model</returns>
        internal static LitigationDocumentDAO ToDAOInternal(this LitigationDocument model, string litigationId = null)
        {
            // LitigationId is left unset here and only filled when an identifier is given.
            var dao = new LitigationDocumentDAO
            {
                Id = model.Id,
                DocumentPath = model.DocumentPath,
                CreatedAt = model.CreatedAt,
                CreatedBy = model.CreatedBy,
                Active = model.Active
            };

            // A null identifier keeps the current value rather than clearing it.
            if (litigationId != null)
                dao.LitigationId = litigationId;

            return dao;
        }

        /// <summary>
        /// Logic to parser Litigation Document Object in Litison session to an internal model.
        /// </summary>
        /// <param name="model">The Litisson Litigation document model</param>
        /// <returns>Collection of Litison Litigation documents</returns>
        internal static List<LitigationDocumentDAO> ToDAO(this IEnumerable<LitigationDocument> model)
        {
            if (model == null)
                return null;
            // Null input returns null here, while the private overload would return an empty list.
            return ToDAOInternal(model);
        }

        /// <summary>
        /// Logic to parser Litigation Document Object in Litison session to an internal model.
        /// </summary>
        /// <param name="model">The Litisson Litigation document model</param>
        /// <returns>Collection of Litison Litigation documents</returns>
        private static List<LitigationDocumentDAO> ToDAOInternal(this IEnumerable<LitigationDocument> model, string litigationId = null)
            => model?.Select(x => x.ToDAOInternal(litigationId))?.ToList() ?? new List<LitigationDocumentDAO>();

        /// <summary>
        /// Logic to parser Litigation Note Object in Litison session to an internal model.
        /// </summary>
        /// <param name="model">The Litisson Litigation note like</param>
        /// <returns>Litison Litigation note model</returns>
        internal static LitigationNoteDAO ToDAO(this LitigationNote model)
        {
            if (model == null)
                return null;
            return ToDAOInternal(model);
        }

        private static LitigationNoteDAO ToDAOInternal(this LitigationNote model, string litigationId = null)
        {
            var dao = new LitigationNoteDAO
            {
                Id = model.Id,
                Title = model.Title,
                Description = model.Description,
                CreatedAt = model.CreatedAt,
                CreatedBy = model.CreatedBy
            };

            // Same rule as for documents: only a non-null identifier is written.
            if (litigationId != null)
                dao.LitigationId = litigationId;

            return dao;
        }

        /// <summary>
        /// Logic to parser Litigation Note Object in Litison session to an internal model.
        /// </summary>
        /// <param name="model">The Litisson Litigation note model</param>
        /// <returns>Collection of Litison Litigation note</returns>
        internal static List<LitigationNoteDAO> ToDAO(this IEnumerable<LitigationNote> model)
        {
            if (model == null)
                return null;
            // LitigationId stays unset on every note because no identifier is passed.
            return ToDAOInternal(model);
        }

        /// <summary>
        /// Logic to parser Litigation Note Object in Litison session to an internal model.
        /// </summary>
        /// <param name="model">The Litisson Litigation note model</param>
        /// <returns>Collection of Litison Litigation note</returns>
        private static List<LitigationNoteDAO> ToDAOInternal(this IEnumerable<LitigationNote> model, string litigationId = null)
            => model?.Select(x => x.ToDAOInternal(litigationId))?.ToList() ?? new List<LitigationNoteDAO>();
    }
}
