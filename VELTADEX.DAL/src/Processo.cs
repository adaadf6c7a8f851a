/*
 * Plain record keyed by an int ProcessoID, holding a condominium code, a payer code, a required
 * start date, optional end and debt dates, and a ContenciosoEstado reference.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class Processo
    {
        public int ProcessoID { get; set; }

        public string CodCondominio { get; set; }

        public int CodPagador { get; set; }

        /// <summary>
        /// Not nullable, so an instance that never sets it reads DateTime.MinValue.
        /// </summary>
        public System.DateTime DataInicio { get; set; }

        public Nullable<System.DateTime> DataFim { get; set; }

        public string Estado { get; set; }

        public Nullable<System.DateTime> DataInicioDivida { get; set; }

        public Nullable<System.DateTime> DataFimDivida { get; set; }

        public virtual ContenciosoEstado ContenciosoEstado { get; set; }
    }
}
