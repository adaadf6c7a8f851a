/*
 * Holds one TUtilizador record with a string CodUtilizador, a Senha string, a byte level from 0 to
 * 255, and several nullable flags whose null state differs from false.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public partial class TUtilizador
    {
        public string CodUtilizador { get; set; }
        public string Nome { get; set; }
        public string Senha { get; set; }
        public Nullable<byte> NivelUtilizador { get; set; }
        public Nullable<bool> PermiteGerarMovBancario { get; set; }
        public Nullable<bool> GCMais { get; set; }
        public string Lingua { get; set; }
        public Nullable<bool> Ativo { get; set; }
        public Nullable<bool> GecondOnline { get; set; }
    }
}
