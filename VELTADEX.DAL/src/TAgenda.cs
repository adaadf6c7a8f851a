/*
 * Plain record keyed by CodAgenda whose date and time sit in separate fields, the time as a
 * string, so any full timestamp must be built from both; CodAccao has the type of TAccao.CodAccao,
 * but nullable.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class TAgenda
    {
        public int CodAgenda { get; set; }
        public Nullable<System.DateTime> Data { get; set; }
        public string Hora { get; set; }
        public Nullable<int> CodAccao { get; set; }
        public string CodCondominio { get; set; }
        public string CodGestor { get; set; }
        public string Obs { get; set; }
        public Nullable<bool> TarefaConcluida { get; set; }
        public Nullable<System.DateTime> DataConclusao { get; set; }
        public Nullable<bool> Recursiva { get; set; }
        public string Ciclo { get; set; }
    }
}
