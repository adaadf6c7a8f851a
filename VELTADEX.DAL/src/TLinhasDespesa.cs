/*
 * Pairs integer codes CodDespesa and CodZona with a nullable decimal amount.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TLinhasDespesa
    {
        public int CodDespesa { get; set; }
        public int CodZona { get; set; }
        public Nullable<decimal> Valor { get; set; }
    }
}
