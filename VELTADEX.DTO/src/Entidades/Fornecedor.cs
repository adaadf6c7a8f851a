namespace VELTADEX.DTO.Entidades
{
    /// <summary>
    /// Fornecedor; contactos e formas de pagamento vêm como o texto guardado.
    /// </summary>
    public class Fornecedor
    {
        public int Id { get; set; }

        public string Nome { get; set; }

        public string Morada { get; set; }

        public string NContribuinte { get; set; }

        public string ContactosAsString { get; set; }

        public string FormasPagamentoAsString { get; set; }
    }
}
