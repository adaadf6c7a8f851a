/*
 * Holds one TRubrica with three nullable flags; nothing here stops DESPESA and RECEITA from both
 * being true.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TRubrica
    {
        public int CodRubrica { get; set; }
        public string Nome { get; set; }
        public Nullable<int> NOrdem { get; set; }
        public Nullable<bool> DESPESA { get; set; }
        public Nullable<bool> RECEITA { get; set; }
        public Nullable<bool> IRS { get; set; }
    }
}
