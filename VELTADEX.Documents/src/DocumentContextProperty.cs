namespace VELTADEX.Documents
{
    using VELTADEX.Patterns;
    using System.Collections.Generic;

    /// <summary>
    /// Enumeration of the entity a document is attached to; each value is a single character code,
    /// and PathDirectory gives the plural folder name used for that entity.
    /// </summary>
    public class DocumentContextProperty : Enumeration
    {
        /// <summary>
        /// The character is stored as its int code, so 'C' becomes 67; values must stay unique
        /// within this type for FromValue to resolve them.
        /// </summary>
        public static readonly DocumentContextProperty Commonhold = new DocumentContextProperty((int)'C', "Condominio", "Condominios");
        public static readonly DocumentContextProperty Holder = new DocumentContextProperty((int)'P', "Pagador", "Pagadores");
        public static readonly DocumentContextProperty Unit = new DocumentContextProperty((int)'F', "Fracção", "Fracções");
        public static readonly DocumentContextProperty Meeting = new DocumentContextProperty((int)'A', "Assembleia", "Assembleias");
        public static readonly DocumentContextProperty LawSuit = new DocumentContextProperty((int)'X', "Processo", "Processos");
        public static readonly DocumentContextProperty Litigation = new DocumentContextProperty((int)'L', "Litigação", "Contenciosos");

        public string PathDirectory { get; }

        private DocumentContextProperty(int value, string displayName, string pathDirectory) : base(value, displayName) => this.PathDirectory = pathDirectory;

        public static IEnumerable<DocumentContextProperty> GetAll() => GetAll<DocumentContextProperty>();

        /// <summary>
        /// Conversion from the stored int goes through FromValue, so an int with no matching
        /// instance follows whatever FromValue does for unknown values.
        /// </summary>
        public static explicit operator DocumentContextProperty(int x) => FromValue<DocumentContextProperty>(x);

        public static DocumentContextProperty FromInt32(int value) => (DocumentContextProperty)value;

        /// <summary>
        /// The older enum keeps the same one-letter codes, so each of its values is the property of
        /// the same code.
        /// </summary>
        public static implicit operator DocumentContextProperty(ContextoPropriedade x) => FromInt32((char)x);

        /// <summary>
        /// Retorna o valor apropriado deste tipo <see cref="System.Int32"/> para escrita na base de dados.
        /// </summary>
        /// <returns>
        ///   <see cref="System.Char"/> Representação do valor.
        /// </returns>
        public override string ToString() => ((char)Value).ToString();
    }
}
