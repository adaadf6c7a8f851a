/*
 * Litigation aggregate for a commonhold. It owns its litigator, documents and notes, and exposes
 * the collections only as read-only views, so adds and removes must go through its methods. One
 * constructor builds a new case with a generated id, and the other rebuilds a stored case from a
 * known id. Changes to the litigator's contact details also go through this class, because the
 * Litigator setters are internal.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VELTADEX.Entities.Litigations
{
    /// <summary>
    /// Descreve um Litígio num condomínio.
    /// </summary>
    public class Litigation
    {
        /// <summary>
        /// Private setters: Id, Litigator and the creation fields are fixed by the constructors.
        /// </summary>
        public string Id { get; private set; }
        public string CommonholdId { get; set; }
        public Litigator Litigator { get; private set; }
        public string Description { get; set; }
        public decimal Value { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// A litigation is active until it has an end date.
        /// </summary>
        public bool Active => EndDate == null;

        private List<LitigationDocument> DocumentsList { get; set; }
        /// <summary>
        /// AsReadOnly wraps the live list, so each read reflects later adds and removes but cannot
        /// change the list.
        /// </summary>
        public IReadOnlyList<LitigationDocument> Documents => DocumentsList.AsReadOnly();

        private List<LitigationNote> NotesList { get; set; }
        public IReadOnlyList<LitigationNote> Notes => NotesList.AsReadOnly();

        public DateTime CreatedAt { get; private set; }
        public int CreatedBy { get; private set; }

        public Litigation(string commonholdId, Litigator litigator, string description,
            decimal value, DateTime startDate, DateTime? endDate, DateTime createdAt, int createdBy, IEnumerable<LitigationDocument> documents, IEnumerable<LitigationNote> notes)
        {
            // The id is the current UTC time formatted as four-digit year, month, day, hour,
            // minute and second. That makes a 14-digit string with one-second resolution.
            Id = DateTime.UtcNow.ToString("yyyyMMddHHmmss");
            CommonholdId = commonholdId ?? throw new ArgumentNullException(nameof(commonholdId));
            Litigator = litigator ?? throw new ArgumentNullException(nameof(litigator));
            Description = description;
            Value = value;
            StartDate = startDate;
            EndDate = endDate;
            CreatedAt = createdAt;
            CreatedBy = createdBy;

            // ToList copies the caller's sequence, so later changes to that sequence do not reach
            // this case. A null sequence gives an empty list.
            DocumentsList = documents?.ToList() ?? new List<LitigationDocument>();
            NotesList = notes?.ToList() ?? new List<LitigationNote>();
        }

        public Litigation(string id, string commonholdId, Litigator litigator, string description,
            decimal value, DateTime startDate, DateTime? endDate, DateTime createdAt, int createdBy, IEnumerable<LitigationDocument> documents, IEnumerable<LitigationNote> notes)
        {
            // Unlike the other constructor, this one takes the id from the caller, and the id must
            // not be null.
            Id = id ?? throw new ArgumentNullException(nameof(id));
            CommonholdId = commonholdId ?? throw new ArgumentNullException(nameof(commonholdId));
            Litigator = litigator ?? throw new ArgumentNullException(nameof(litigator));
            Description = description;
            Value = value;
            StartDate = startDate;
            EndDate = endDate;
            CreatedAt = createdAt;
            CreatedBy = createdBy;

            DocumentsList = documents?.ToList() ?? new List<LitigationDocument>();
            NotesList = notes?.ToList() ?? new List<LitigationNote>();
        }

        public void AddDocument(string path, int userId)
        {
            // New documents are stamped with local time and created as active.
            DocumentsList.Add(new LitigationDocument(path, DateTime.Now, userId, true));
        }

        public void RemoveDocument(LitigationDocument document)
        {
            // List.Remove matches by Equals, which LitigationDocument does not override. Only the
            // same instance is removed, and a document not in the list is ignored.
            DocumentsList.Remove(document);
        }

        public void AddNote(string title, string text, int userId)
        {
            NotesList.Add(new LitigationNote(title, text, DateTime.Now, userId));
        }

        public void RemoveNote(LitigationNote note)
        {
            NotesList.Remove(note);
        }

        public void UpdateLitigatorAddress(string address)
        {
            // Writes straight to the litigator, without the null check its constructor applies.
            Litigator.Address = address;
        }

        public void UpdateLitigatorEmail(string email)
        {
            Litigator.Email = email;
        }

        public void UpdateLitigatorPhoneNumber(string phoneNumber)
        {
            Litigator.PhoneNumber = phoneNumber;
        }
    }
}
