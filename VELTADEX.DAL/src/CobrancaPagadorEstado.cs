/*
 * Links a CodPagador and CodCondominio pair to a CobrancaEstado, whose collection
 * CobrancaPagadoresEstados is the other side.
 */
namespace VELTADEX.DAL
{
	public class CobrancaPagadorEstado
	{
		public int IDCobrancaPagadoresEstados { get; set; }
		public int IDCobrancaEstado { get; set; }
		public int CodPagador { get; set; }
		public string CodCondominio { get; set; }
	
		public virtual CobrancaEstado CobrancaEstado { get; set; }
	}
}
