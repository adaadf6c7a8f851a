/*
 * Data class for an external document with text Tipo and Propriedade values and two context links,
 * whose types both use string ContextoId values.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class DocumentoExterno
    {
        public int DocumentoID { get; set; }
        public string Localizacao { get; set; }
        public int Versao { get; set; }
        public System.DateTime DataEntrada { get; set; }
        public string Propriedade { get; set; }
        public string Tipo { get; set; }
        public string CodCondominio { get; set; }
        public string IDExterno { get; set; }
        public string IDProprietario { get; set; }
        /// <summary>
        /// DataEntrada is required, while DataDocumento and CodPagador are nullable and may be
        /// absent.
        /// </summary>
        public Nullable<System.DateTime> DataDocumento { get; set; }
        public Nullable<int> CodPagador { get; set; }
    
        public virtual DocumentoExternoContextoNegocioTipo DocumentosExternosContextoNegocioTipo { get; set; }
        public virtual DocumentoExternoContextoPropriedade DocumentosExternosContextoPropriedade { get; set; }
    }
}
