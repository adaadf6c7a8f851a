/*
 * Context record with a string id and a name, whose collection of
 * DocumentoExternoContextoNegocioTipo the constructor starts as an empty set.
 */
namespace VELTADEX.DAL
{
	using System.Collections.Generic;
	
	public class DocumentoExternoContextoNegocio
	{
	    public DocumentoExternoContextoNegocio()
	    {
	        this.DocumentosExternosContextoNegocioTipoes = new HashSet<DocumentoExternoContextoNegocioTipo>();
	    }
	
	    public string ContextoId { get; set; }
	    public string Nome { get; set; }
	
	    public virtual ICollection<DocumentoExternoContextoNegocioTipo> DocumentosExternosContextoNegocioTipoes { get; set; }
	}
}
