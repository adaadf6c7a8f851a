/*
 * Data class for a collection rule naming a subject through SujeitoID and TipoSujeito, with an
 * optional Modelo and a TTexto link.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class CobrancaConfig
    {
        public int CobrancasConfigID { get; set; }
        public string Nome { get; set; }
        public string SujeitoID { get; set; }
        public short TipoSujeito { get; set; }
        public short DiasSemPagar { get; set; }
        /// <summary>
        /// As a byte, Tratamento only holds values from 0 to 255.
        /// </summary>
        public byte Tratamento { get; set; }
        public Nullable<int> Modelo { get; set; }
    
        public virtual TTextos TTexto { get; set; }
    }
}
