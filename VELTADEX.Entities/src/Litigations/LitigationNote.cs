/*
 * A titled note on a litigation with its creator and creation time. The fields are set only
 * through the constructors.
 */
using System;

namespace VELTADEX.Entities.Litigations
{
    /// <summary>
    /// Descreve uma Nota para um Litígio.
    /// </summary>
    public class LitigationNote
    {
        public string Id { get; private set; }
        public string Title { get; private set; }
        public string Description { get; private set; }

        public DateTime CreatedAt { get; private set; }
        public int CreatedBy { get; private set; }

        public LitigationNote(string title, string description, DateTime createdOn, int createdBy)
        {
            // The id comes from UTC time to the second, independent of createdOn, which AddNote
            // fills with local time.
            Id = DateTime.UtcNow.ToString("yyyyMMddHHmmss");
            Title = title;
            Description = description;
            CreatedAt = createdOn;
            CreatedBy = createdBy;
        }

        public LitigationNote(string id, string title, string description, DateTime createdOn, int createdBy)
        {
            // Rebuilds a stored note with its existing id, which is taken without checks.
            Id = id;
            Title = title;
            Description = description;
            CreatedAt = createdOn;
            CreatedBy = createdBy;
        }
    }
}
