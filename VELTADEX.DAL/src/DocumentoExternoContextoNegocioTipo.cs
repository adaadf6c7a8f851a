/*
 * Record that references one DocumentoExternoContextoNegocio and holds a DocumentoExterno
 * collection, which the constructor starts as an empty set.
 */
namespace VELTADEX.DAL
{
	using System.Collections.Generic;
	
	public class DocumentoExternoContextoNegocioTipo
	{
	    public DocumentoExternoContextoNegocioTipo()
	    {
	        this.DocumentosExternos = new HashSet<DocumentoExterno>();
	    }
	
	    public string ContextoId { get; set; }
	    /// <summary>
	    /// ContextoNegocio is a string, the same type as
	    /// DocumentoExternoContextoNegocio.ContextoId.
	    /// </summary>
	    public string ContextoNegocio { get; set; }
	    public string Nome { get; set; }
	
	    public virtual DocumentoExternoContextoNegocio DocumentosExternosContextoNegocio { get; set; }
	    public virtual ICollection<DocumentoExterno> DocumentosExternos { get; set; }
	}
}
