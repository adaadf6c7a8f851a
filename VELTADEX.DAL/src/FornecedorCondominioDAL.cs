/*
 * Pairs an IdFornecedor with a string IdCondominio and exposes the linked FornecedorDAL.
 */
namespace VELTADEX.DAL
{
    public class FornecedorCondominioDAL
    {
        public int Id { get; set; }
        public int IdFornecedor { get; set; }
        public string IdCondominio { get; set; }
    
        public virtual FornecedorDAL Fornecedor { get; set; }
    }
}
