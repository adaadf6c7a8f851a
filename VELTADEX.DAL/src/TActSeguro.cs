/*
 * Plain record tied to an int CodSeguro, with three optional dates, three optional decimal amounts
 * and an optional bool Activo, all of which may be null.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class TActSeguro
    {
        public int CodActSeguro { get; set; }
        public int CodSeguro { get; set; }
        public Nullable<System.DateTime> DtInicio { get; set; }
        public Nullable<System.DateTime> DtFim { get; set; }
        public Nullable<System.DateTime> DtVencimento { get; set; }
        public Nullable<decimal> Obrigat { get; set; }
        public Nullable<decimal> Capital { get; set; }
        public Nullable<decimal> Premio { get; set; }
        public Nullable<bool> Activo { get; set; }
    }
}
