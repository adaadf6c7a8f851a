using VELTADEX.UTL;

namespace VELTADEX.DTO.Keys.MovimentosFinanceiros
{
    /// <summary>
    /// Chave de conta bancária: o número da conta e o banco.
    /// </summary>
    public class ContaBancariaKey : VELTADEXKey<string>
    {
    }
}
