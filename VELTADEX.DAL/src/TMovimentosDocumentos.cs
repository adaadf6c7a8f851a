/*
 * Holds an NID plus nullable NIDMovimento and NidDocumento numbers and a TipoDoc string, linking
 * rows only by value.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TMovimentosDocumentos
    {
        public int NID { get; set; }
        public Nullable<int> NIDMovimento { get; set; }
        public Nullable<int> NidDocumento { get; set; }
        public string TipoDoc { get; set; }
    }
}
