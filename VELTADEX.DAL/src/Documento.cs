/*
 * Data class for a stored document, linked to a payer, a condominium, pending entries and other
 * Documento rows. The constructor starts both collections empty, so a new instance never holds
 * null there.
 */
namespace VELTADEX.DAL
{
    using System;
    using System.Collections.Generic;
    
    public class Documento
    {
        public Documento()
        {
            this.DocumentosRelacionados = new HashSet<Documento>();
            this.DocumentosPendentes = new HashSet<DocumentoPendente>();
        }
    
        public int DocumentoID { get; set; }
        public string CodCondominio { get; set; }
        public Nullable<int> CodPagador { get; set; }
        public Nullable<int> CodProcurador { get; set; }
        public int Tipo { get; set; }
        public string SubTipo { get; set; }
        public int Versao { get; set; }
        public System.DateTime DataEmissao { get; set; }
        /// <summary>
        /// PDF holds the full content as bytes, so loading a Documento brings that whole array into
        /// memory with it.
        /// </summary>
        public byte[] PDF { get; set; }
        public string Path { get; set; }
        public Nullable<int> CodAssembleia { get; set; }
        public Nullable<short> Ata { get; set; }
        public string Registo { get; set; }
        public bool ComunicadosDebitos { get; set; }
        /// <summary>
        /// A null ParentID leaves the document with no parent link; the Documento1 reference and
        /// the DocumentosRelacionados collection link Documento rows to each other.
        /// </summary>
        public Nullable<int> ParentID { get; set; }
    
        public virtual TPagador TPagador { get; set; }
        public virtual ICollection<Documento> DocumentosRelacionados { get; set; }
        public virtual Documento Documento1 { get; set; }
        public virtual ICollection<DocumentoPendente> DocumentosPendentes { get; set; }
        public virtual TCondominio TCondominio { get; set; }
    }
}
