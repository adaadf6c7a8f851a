/*
 * Plain record keyed by CodContacto, the int type TContCond uses to link contacts to condominiums,
 * with three separate email strings and otherwise free text fields.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class TContacto
    {
        public int CodContacto { get; set; }
        public string Nome { get; set; }
        public Nullable<int> CodTipo { get; set; }
        public string NContribuinte { get; set; }
        public string Morada { get; set; }
        public string Telefone { get; set; }
        public string Obs { get; set; }
        public string Email { get; set; }
        public string Email1 { get; set; }
        public string Email2 { get; set; }
        public string FormaTratamento { get; set; }
    }
}
