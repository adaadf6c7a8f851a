/*
 * Equipment under contract, linked to its EquipamentoContratoTipoDAL and to a FornecedorDAL.
 */
namespace VELTADEX.DAL
{
    using System;
    
    public class EquipamentoDAL
    {
        public int Id { get; set; }
        public int TipoContrato { get; set; }
        public string IdCondominio { get; set; }
        public int IdFornecedor { get; set; }
        public string Nome { get; set; }
        public string Descricao { get; set; }
        public Nullable<System.DateTime> DataInicioContrato { get; set; }
        /// <summary>
        /// DataVencimentoContrato is a non-nullable DateTime and is DateTime.MinValue if never set,
        /// while the start date and DuracaoContrato may be null.
        /// </summary>
        public System.DateTime DataVencimentoContrato { get; set; }
        public Nullable<int> DuracaoContrato { get; set; }
    
        public virtual EquipamentoContratoTipoDAL EquipamentosContratosTipos { get; set; }
        public virtual FornecedorDAL Fornecedore { get; set; }
    }
}
