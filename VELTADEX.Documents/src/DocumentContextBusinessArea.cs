/*
 * Fixed set of business areas that document types are grouped under. Each is identified by a
 * one-letter code stored as its integer value.
 */
namespace VELTADEX.Documents
{
    using VELTADEX.Patterns;
    using Serilog;
    using System.Collections.Generic;
    using System.Data.Common;

    public sealed class DocumentContextBusinessArea : Enumeration
    {
        /// <summary>
        /// Codes are character values: 'D' is 68, so casting 68 through the explicit operator looks
        /// up Descriptives.
        /// </summary>
        public static readonly DocumentContextBusinessArea Descriptives = new DocumentContextBusinessArea((int)'D', "Descritivos");
        public static readonly DocumentContextBusinessArea Litigations = new DocumentContextBusinessArea((int)'S', "Contenciosos");
        public static readonly DocumentContextBusinessArea Operations = new DocumentContextBusinessArea((int)'O', "Operativos");
        public static readonly DocumentContextBusinessArea Personal = new DocumentContextBusinessArea((int)'P', "Pessoais");

        /// <summary>
        /// The constructor is private, so these four static fields are the only instances.
        /// </summary>
        private DocumentContextBusinessArea(int value, string displayName) : base(value, displayName)
        {

        }

        public static IEnumerable<DocumentContextBusinessArea> GetAll() => GetAll<DocumentContextBusinessArea>();

        public static explicit operator DocumentContextBusinessArea(int x) => FromValue<DocumentContextBusinessArea>(x);

        public static DocumentContextBusinessArea FromInt32(int value) => (DocumentContextBusinessArea)value;
    }
}
