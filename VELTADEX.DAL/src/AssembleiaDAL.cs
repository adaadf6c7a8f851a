/*
 * Data class for a meeting record, with nullable dates, times held as text, and nullable flags
 * where null means no value is stored rather than false.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class AssembleiaDAL
    {
        public int CodAssembleia { get; set; }
        public string CodCondominio { get; set; }
        public Nullable<System.DateTime> Data { get; set; }
        public string Morada { get; set; }
        /// <summary>
        /// The time is text, apart from the DateTime Data, so combining the two needs parsing;
        /// HoraAlter and HoraFim follow the same split.
        /// </summary>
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
        /// <summary>
        /// Ata is a nullable short, the same type as CondominioAta.NomeacaoAta and Regra500Ata.
        /// </summary>
        public Nullable<short> Ata { get; set; }
        public Nullable<System.DateTime> DataInicioExercicio { get; set; }
        public Nullable<System.DateTime> DataFimExercicio { get; set; }
        public Nullable<System.DateTime> EnvioCTTAusentes { get; set; }
        public Nullable<bool> AprovacaoContas { get; set; }
    }
}
