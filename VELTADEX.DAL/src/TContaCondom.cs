/*
 * Plain link record tying an optional CodConta to a condominium code, with an optional
 * ContaPrincipal flag that may be null.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class TContaCondom
    {
        public int CodContaCondom { get; set; }
        public Nullable<int> CodConta { get; set; }
        public string CodCondominio { get; set; }
        public Nullable<bool> ContaPrincipal { get; set; }
    }
}
