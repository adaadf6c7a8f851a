using System;

namespace VELTADEX.Documents
{
    public class Document
    {
        public int ID { get; set; }

        /// <summary>
        /// Holds the id of document from external system (Documentum, for example)
        /// </summary>
        public string ExternalID { get; set; }

        /// <summary>
        /// Id of owner object, holds the id of one of document owners
        /// </summary>
        public string OwnerID { get; set; }

        public string Path { get; set; }

        /// <summary>
        /// The payer the document belongs to, if any
        /// </summary>
        public int? HolderId { get; set; }

        public DateTime DateEntry { get; set; }

        public DateTime? DateCreation { get; set; }

        /// <summary>
        /// A number that, if greater then zero, enables versioning the document. If zero, no versioning.
        /// </summary>
        public int Version { get; set; }

        /// <summary>
        /// A char to indicate what type of object owns the document
        /// </summary>
        public DocumentContextProperty Owner { get; set; }

        /// <summary>
        /// A char to indicate the context of the document
        /// </summary>
        public DocumentContextType Context { get; set; }

        /// <summary>
        /// Owner as a single-character string
        /// </summary>
        internal string OwnerAsString
        {
            // The values are character codes, and ToString yields the stored single letter.
            get { return this.Owner.ToString(); }
            // Only the first character is used; an empty string throws, and null leaves Owner
            // unchanged.
            set
            { if (value != null) this.Owner = DocumentContextProperty.FromInt32(value[0]); }
        }

        /// <summary>
        /// Context as a single-character string
        /// </summary>
        internal string ContextAsString
        {
            get { return this.Context.ToString(); }
            // As with OwnerAsString, extra characters are ignored, an empty string throws, and
            // null keeps the current Context.
            set
            { if (value != null)this.Context = DocumentContextType.FromInt32(value[0]); }
        }
    }
}
