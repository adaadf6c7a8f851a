/*
 * Gives EquipamentoAlertaRepository its base alert query, pairing each alert with its commonhold
 * and equipment contract type as key objects.
 */
using System.Linq;
using VELTADEX.DTO;
using VELTADEX.DTO.Alertas;
using VELTADEX.DTO.Keys.Equipamentos;

namespace VELTADEX.DAL.Repositories
{
    public partial class EquipamentoAlertaRepository
    {
        /// <summary>
        /// Os alertas com o condomínio e o tipo de contrato de equipamento a que se referem.
        /// </summary>
        private IQueryable<AlertaEquipamento> GetQueryBaseKey(IGCIEntitiesContext dbContext)
        {
            // Both joins are inner, so an alert whose commonhold or contract type is missing is
            // not returned.
            return from ta in dbContext.AlertasEquipamentos
                   join tc in dbContext.TCondominio on ta.IdCondominio equals tc.CodCondominio
                   join tt in dbContext.EquipamentosContratosTipos on ta.TipoEquipamento equals tt.Id
                   select new AlertaEquipamento()
                   {
                       // When the alert stores no Antecedencia, it falls back to the contract
                       // type's DefaultAntecedenciaAlerta: an alert with null and a type default
                       // of 15 gets 15. TipoAsInt keeps the raw alert type number.
                       Id = ta.Id,
                       Descricao = ta.Descricao,
                       TipoAsInt = ta.TipoAlerta,
                       Condominio = new CondominioKey() { ID = tc.CodCondominio, Nome = tc.Nome },
                       TipoContratoEquipamento = new EquipamentoContratoTipoKey()
                       {
                           ID = tt.Id,
                           Nome = tt.Descricao,
                           DefaultDiasAntecedencia = tt.DefaultAntecedenciaAlerta,
                           DefaultDuracao = tt.DefaultDuracao
                       },
                       Antecedencia = ta.Antecedencia ?? tt.DefaultAntecedenciaAlerta,
                       Contacto = ta.Contacto,
                       Documento = ta.Documento
                   };
        }
    }
}
