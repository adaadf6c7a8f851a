/*
 * Holds Capital and Premio amounts for one CodFraccao under a CodActSeguro; CodActSeguro is the
 * only non-nullable int here, so it defaults to 0.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TOrcSegFrac
    {
        public string CodCondominio { get; set; }
        public string CodFraccao { get; set; }
        public int CodActSeguro { get; set; }
        public Nullable<int> CodZona { get; set; }
        public Nullable<int> CodSeguro { get; set; }
        public Nullable<decimal> Capital { get; set; }
        public Nullable<decimal> Premio { get; set; }
    }
}
