/*
 * Plain record keyed by CodAssembleia and tied to a condominium code, whose dates and times are
 * split into DateTime? and string pairs (Data/Hora, DataAlter/HoraAlter, DataFim/HoraFim), so any
 * full timestamp must be built from both fields of a pair.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class TAssembleia
    {
        public int CodAssembleia { get; set; }
        public string CodCondominio { get; set; }
        public Nullable<System.DateTime> Data { get; set; }
        public string Morada { get; set; }
        public string Hora { get; set; }
        public Nullable<System.DateTime> DataAlter { get; set; }
        public string HoraAlter { get; set; }
        public string Assunto { get; set; }
        public string Deliberacoes { get; set; }
        public string Ficheiro { get; set; }
        public string Obs { get; set; }
        public Nullable<bool> Extraordinaria { get; set; }
        public string TextoFinal { get; set; }
        public Nullable<System.DateTime> DataFim { get; set; }
        public string HoraFim { get; set; }
    }
}
