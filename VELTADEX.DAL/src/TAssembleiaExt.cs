/*
 * Plain record adding a required short Ata, two optional dates, an optional EnvioCTTAusentes date
 * and a required bool AprovacaoContas to a CodAssembleia and condominium code pair.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class TAssembleiaExt
    {
        public int CodAssembleia { get; set; }
        public string CodCondominio { get; set; }
        public short Ata { get; set; }
        public Nullable<System.DateTime> DataInicio { get; set; }
        public Nullable<System.DateTime> DataFim { get; set; }
        public Nullable<System.DateTime> EnvioCTTAusentes { get; set; }
        public bool AprovacaoContas { get; set; }
    }
}
