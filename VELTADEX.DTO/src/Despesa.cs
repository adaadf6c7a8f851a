using System;

namespace VELTADEX.DTO
{
    /// <summary>
    /// Uma despesa de um condomínio com a sua rubrica e o fornecedor.
    /// </summary>
    public class Despesa
    {
        public int NDespesa { get; set; }
        public DateTime Data { get; set; }
        public DateTime? DataPagamento { get; set; }
        public string Nome { get; set; }
        public string Fornecedor { get; set; }
        public string Rubrica { get; set; }
        public string Referencia { get; set; }
        public decimal Valor { get; set; }
    }
}
