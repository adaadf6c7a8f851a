/*
 * Data class for an equipment alert, linked to one EquipamentoContratoTipoDAL; the other side of
 * that link is the Equipamentos collection of that type.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class AlertaEquipamentoDAL
    {
        public int Id { get; set; }
        public string Descricao { get; set; }
        public int TipoAlerta { get; set; }
        public int TipoEquipamento { get; set; }
        public string IdCondominio { get; set; }
        /// <summary>
        /// Null means no lead time is stored, and reading .Value on a null Antecedencia throws.
        /// </summary>
        public Nullable<int> Antecedencia { get; set; }
        public string Contacto { get; set; }
        public string Documento { get; set; }
    
        public virtual EquipamentoContratoTipoDAL EquipamentosContratosTipos { get; set; }
    }
}
