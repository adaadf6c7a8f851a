/*
 * Contract type for equipment, with default alert lead time and duration, and AlertaEquipamentoDAL
 * and EquipamentoDAL collections that the constructor starts as empty sets.
 */
namespace VELTADEX.DAL
{
    using System.Collections.Generic;
    
    public class EquipamentoContratoTipoDAL
    {
        public EquipamentoContratoTipoDAL()
        {
            this.Equipamentos = new HashSet<AlertaEquipamentoDAL>();
            this.Equipamentos1 = new HashSet<EquipamentoDAL>();
        }
    
        public int Id { get; set; }
        public string Descricao { get; set; }
        /// <summary>
        /// These defaults are non-nullable ints, so a new instance holds 0 until they are set.
        /// </summary>
        public int DefaultAntecedenciaAlerta { get; set; }
        public int DefaultDuracao { get; set; }
    
        public virtual ICollection<AlertaEquipamentoDAL> Equipamentos { get; set; }
        public virtual ICollection<EquipamentoDAL> Equipamentos1 { get; set; }
    }
}
