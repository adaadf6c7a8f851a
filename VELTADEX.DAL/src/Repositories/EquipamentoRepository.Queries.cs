/*
 * Gives EquipamentoRepository its base equipment query, with commonhold, supplier and contract
 * type as key objects, left open for callers to compose further.
 */
using System.Linq;
using VELTADEX.DTO;
using VELTADEX.DTO.Equipamentos;
using VELTADEX.DTO.Keys.Entidades;
using VELTADEX.DTO.Keys.Equipamentos;

namespace VELTADEX.DAL.Repositories
{
    public partial class EquipamentoRepository
    {
        /// <summary>
        /// Os equipamentos com o condomínio, o fornecedor e o tipo de contrato.
        /// </summary>
        private IQueryable<Equipamento> GetQueryBase(IGCIEntitiesContext dbContext)
        {
            // All three joins are inner, so equipment without a matching supplier, commonhold or
            // contract type is left out.
            return from te in dbContext.Equipamentos
                   join tf in dbContext.Fornecedores on te.IdFornecedor equals tf.Id
                   join tc in dbContext.TCondominio on te.IdCondominio equals tc.CodCondominio
                   join tt in dbContext.EquipamentosContratosTipos on te.TipoContrato equals tt.Id
                   select new Equipamento()
                   {
                       // DataVencimentoContrato is read from its own column rather than worked out
                       // from DataInicioContrato and DuracaoContrato. The type's
                       // DefaultDiasAntecedencia and DefaultDuracao travel along inside
                       // TipoContrato.
                       Id = te.Id,
                       Nome = te.Nome,
                       Descricao = te.Descricao,
                       Condominio = new CondominioKey() { ID = tc.CodCondominio, Nome = tc.Nome },
                       Fornecedor = new FornecedorKey() { ID = tf.Id, Nome = tf.Nome },
                       TipoContrato = new EquipamentoContratoTipoKey()
                       {
                           ID = tt.Id,
                           Nome = tt.Descricao,
                           DefaultDiasAntecedencia = tt.DefaultAntecedenciaAlerta,
                           DefaultDuracao = tt.DefaultDuracao
                       },
                       DataInicioContrato = te.DataInicioContrato,
                       DuracaoContrato = te.DuracaoContrato,
                       DataVencimentoContrato = te.DataVencimentoContrato
                   };
        }
    }
}
