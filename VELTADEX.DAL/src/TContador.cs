/*
 * Plain record of five optional int counters for one condominium code; nothing in this class
 * increments them.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class TContador
    {
        public string CodCondominio { get; set; }
        public Nullable<int> NAviso { get; set; }
        public Nullable<int> NRecibo { get; set; }
        public Nullable<int> NCredito { get; set; }
        public Nullable<int> NDespesa { get; set; }
        public Nullable<int> NReceita { get; set; }
    }
}
