/*
 * Plain record adding two optional short values and a Metadata string to a condominium code.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class TCondominioExt
    {
        public string CodCondominio { get; set; }
        public Nullable<short> NomeacaoAta { get; set; }
        public Nullable<short> Regra500Ata { get; set; }
        public string Metadata { get; set; }
    }
}
