using System;
using System.ComponentModel;

namespace VELTADEX.DTO
{
    /// <summary>
    /// Uma linha da conta de um pagador num condomínio: um aviso por pagar (valor positivo) ou um
    /// crédito por usar (valor negativo).
    /// </summary>
    public class DividaDetalhe
    {
        public enum TipoValor
        {
            [Description("Aviso")]
            Movimento,
            [Description("Crédito")]
            Credito
        }

        public CondominioKey Condominio { get; set; }
        public Pagador Pagador { get; set; }
        public FracaoKey Fracao { get; set; }
        public ZonaCondominioKey Zona { get; set; }
        public TipoValor Tipo { get; set; }
        public int CodigoDocumento { get; set; }
        public DateTime DataEmissao { get; set; }
        public DateTime? DataVencimento { get; set; }
        public string Descricao { get; set; }
        public decimal Valor { get; set; }
    }

    /// <summary>
    /// A soma das linhas de um pagador (e fração).
    /// </summary>
    public class DividaTotal
    {
        public CondominioKey Condominio { get; set; }
        public Pagador Pagador { get; set; }
        public FracaoKey Fracao { get; set; }
        public ZonaCondominioKey Zona { get; set; }
        public decimal Valor { get; set; }
    }
}
