/*
 * Supporting document of a litigation: a path, an active flag and creation data, all fixed after
 * construction.
 */
using System;

namespace VELTADEX.Entities.Litigations
{
    /// <summary>
    /// Descreve um Documento de suporte para um Litígio.
    /// </summary>
    public class LitigationDocument
    {
        public string Id { get; private set; }
        public string DocumentPath { get; private set; }
        public bool Active { get; private set; }

        public DateTime CreatedAt { get; private set; }
        public int CreatedBy { get; private set; }

        public LitigationDocument(string documentPath, DateTime createdOn, int createdBy, bool active)
        {
            // Same timestamp id scheme as Litigation: UTC time to the second. The id is taken
            // separately from the createdOn value the caller passes.
            Id = DateTime.UtcNow.ToString("yyyyMMddHHmmss");
            DocumentPath = documentPath;
            CreatedAt = createdOn;
            CreatedBy = createdBy;
            Active = active;
        }

        public LitigationDocument(string id, string documentPath, DateTime createdOn, int createdBy, bool active)
        {
            // Rebuild constructor: the id is used as given, with no null check.
            Id = id;
            DocumentPath = documentPath;
            CreatedAt = createdOn;
            CreatedBy = createdBy;
            Active = active;
        }
    }
}
