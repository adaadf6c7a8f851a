using VELTADEX.UTL;

namespace VELTADEX.DTO.Keys.Entidades
{
    /// <summary>
    /// Chave de fornecedor; duas chaves com o mesmo ID são iguais.
    /// </summary>
    public class FornecedorKey : VELTADEXKey<int>
    {
        public override bool Equals(object obj) => obj is FornecedorKey other && other.ID == ID;

        public override int GetHashCode() => ID.GetHashCode();
    }
}
