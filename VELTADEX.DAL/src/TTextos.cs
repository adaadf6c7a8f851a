/*
 * Holds one named text with initial and final parts, plus collections of CobrancaConfig and
 * DocumentoPendente objects linked to it.
 */
namespace VELTADEX.DAL
{
    using System.Collections.Generic;
    
    public partial class TTextos
    {
        /// <summary>
        /// Both collections start as empty HashSets, so items can be added without a null check.
        /// </summary>
        public TTextos()
        {
            this.CobrancasConfigs = new HashSet<CobrancaConfig>();
            this.DocumentosPendentes = new HashSet<DocumentoPendente>();
        }

        public int CodTexto { get; set; }
        public string TipoTexto { get; set; }
        public string NomeTexto { get; set; }
        public string TextoInicial { get; set; }
        public string TextoFinal { get; set; }

        public virtual ICollection<CobrancaConfig> CobrancasConfigs { get; set; }
        public virtual ICollection<DocumentoPendente> DocumentosPendentes { get; set; }
    }
}
