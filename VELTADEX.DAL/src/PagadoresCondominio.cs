/*
 * Plain record that pairs an int payer code and a string condominium code with two optional dates
 * and references to the matching TPagador and TCondominio objects.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class PagadoresCondominio
    {
        public int CodPagador { get; set; }

        public short TipoPagador { get; set; }

        public string CodCondominio { get; set; }

        public string CodFraccao { get; set; }

        public Nullable<System.DateTime> DataInicio { get; set; }

        public Nullable<System.DateTime> DataFim { get; set; }

        public virtual TPagador TPagador { get; set; }

        public virtual TCondominio TCondominio { get; set; }
    }
}
