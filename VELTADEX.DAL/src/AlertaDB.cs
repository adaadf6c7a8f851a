/*
 * Plain alert record whose action and condition are held as free text beside numeric ids and short
 * type codes.
 */
namespace VELTADEX.DAL
{
	public class AlertaDB
	{
		public int AlertaID { get; set; }
		public string NomeAlerta { get; set; }
		public short TipoAlerta { get; set; }
		public string SujeitoID { get; set; }
		public short TipoSujeito { get; set; }
		public string Acao { get; set; }
		public string Condicao { get; set; }
	}
}
