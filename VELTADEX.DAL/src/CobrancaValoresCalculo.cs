/*
 * Holds a decimal ValorMensal for each CodPagador, TipoPagador and CodCondominio, with free-text
 * notes.
 */
namespace VELTADEX.DAL
{
	public class CobrancaValoresCalculo
	{
		public int CodPagador { get; set; }
		public short TipoPagador { get; set; }
		public string CodCondominio { get; set; }
		public decimal ValorMensal { get; set; }
		public string Observacoes { get; set; }
	}
}
