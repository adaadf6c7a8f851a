/*
 * Holds one piece of a condominium's equipment and the terms of its maintenance contract. The
 * condominium, supplier and contract type are referred to by their keys.
 */
using System;
using VELTADEX.DTO.Keys.Entidades;
using VELTADEX.DTO.Keys.Equipamentos;

namespace VELTADEX.DTO.Equipamentos
{
    /// <summary>
    /// Equipamento de um condomínio com o seu contrato de manutenção.
    /// </summary>
    public class Equipamento
    {
        public int Id { get; set; }

        public string Nome { get; set; }

        public string Descricao { get; set; }

        public CondominioKey Condominio { get; set; }

        public FornecedorKey Fornecedor { get; set; }

        public EquipamentoContratoTipoKey TipoContrato { get; set; }

        public DateTime? DataInicioContrato { get; set; }

        public int? DuracaoContrato { get; set; }

        /// <summary>
        /// Unlike the contract start and duration, this is not nullable, so it defaults to
        /// DateTime.MinValue when never set.
        /// </summary>
        public DateTime DataVencimentoContrato { get; set; }
    }
}
