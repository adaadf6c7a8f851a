/*
 * Context record with a string id and a name, listing DocumentoExterno rows through a collection
 * that the constructor starts as an empty set.
 */
namespace VELTADEX.DAL
{
	using System.Collections.Generic;
	
	public class DocumentoExternoContextoPropriedade
	{
	    public DocumentoExternoContextoPropriedade()
	    {
	        this.DocumentosExternos = new HashSet<DocumentoExterno>();
	    }
	
	    public string ContextoId { get; set; }
	    public string Nome { get; set; }
	
	    public virtual ICollection<DocumentoExterno> DocumentosExternos { get; set; }
	}
}
