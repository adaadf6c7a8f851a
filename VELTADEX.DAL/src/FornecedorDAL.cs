/*
 * Plain record with settable scalar properties and two related-item collections, which the
 * constructor starts as empty HashSets so a new instance can take items before it is ever loaded.
 */
namespace VELTADEX.DAL
{
    using System.Collections.Generic;
    
    public class FornecedorDAL
    {
        public FornecedorDAL()
        {
            // A HashSet skips an item added twice by reference, unless the item type overrides
            // equality.
            this.FornecedoresCondominios = new HashSet<FornecedorCondominioDAL>();
            this.Equipamentos1 = new HashSet<EquipamentoDAL>();
        }

        public int Id { get; set; }

        public string Nome { get; set; }

        public string Morada { get; set; }

        public string NContribuinte { get; set; }

        public string Contactos { get; set; }

        public string FormasPagamento { get; set; }

        public string Estado { get; set; }

        public virtual ICollection<FornecedorCondominioDAL> FornecedoresCondominios { get; set; }

        public virtual ICollection<EquipamentoDAL> Equipamentos1 { get; set; }
    }
}
