/*
 * State with a string id and a collection of Processo, which the constructor starts as an empty
 * set.
 */
namespace VELTADEX.DAL
{
	using System.Collections.Generic;
	
	public class ContenciosoEstado
	{
	    public ContenciosoEstado()
	    {
	        this.Processos = new HashSet<Processo>();
	    }
	
	    public string IDContenciosoEstado { get; set; }
	    public string Descricao { get; set; }
	
	    public virtual ICollection<Processo> Processos { get; set; }
	}
}
