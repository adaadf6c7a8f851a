/*
 * Pairs integer CodRecibo and CodDoc with a nullable decimal amount and a TipoDoc string.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TLinhasRecibo
    {
        public int CodRecibo { get; set; }
        public int CodDoc { get; set; }
        public Nullable<decimal> Valor { get; set; }
        public string TipoDoc { get; set; }
    }
}
