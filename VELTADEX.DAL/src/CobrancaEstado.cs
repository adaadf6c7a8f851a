/*
 * Collection state with its per-payer entries; the constructor starts that collection as an empty
 * set, so a new instance never holds null there.
 */
namespace VELTADEX.DAL
{
	using System.Collections.Generic;
	
	public class CobrancaEstado
	{
	    public CobrancaEstado()
	    {
	        this.CobrancaPagadoresEstados = new HashSet<CobrancaPagadorEstado>();
	    }
	
	    public int IDCobrancaEstado { get; set; }
	    public string Descricao { get; set; }
	    public string TextoAtas { get; set; }
	
	    public virtual ICollection<CobrancaPagadorEstado> CobrancaPagadoresEstados { get; set; }
	}
}
