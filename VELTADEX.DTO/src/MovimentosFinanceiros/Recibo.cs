using System;
using VELTADEX.DTO.Keys.MovimentosFinanceiros;

namespace VELTADEX.DTO.MovimentosFinanceiros
{
    /// <summary>
    /// Recibo emitido a um pagador de um condomínio.
    /// </summary>
    public class Recibo
    {
        public int CodRecibo { get; set; }

        public int NRecibo { get; set; }

        public DateTime Data { get; set; }

        public decimal Valor { get; set; }

        public CondominioKey Condominio { get; set; }

        public PagadorKey Pagador { get; set; }

        public DocumentoFinanceiro DadosPagamento { get; set; }
    }

    /// <summary>
    /// Documento com que um valor foi pago: tipo, número e conta bancária.
    /// </summary>
    public class DocumentoFinanceiro
    {
        public ContaBancariaKey ContaBancaria { get; set; }

        public string NDocumento { get; set; }

        public string TipoAsString { get; set; }
    }
}
