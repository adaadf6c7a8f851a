using System;
using VELTADEX.UTL;

namespace VELTADEX.DTO
{
    /// <summary>
    /// Chave de condomínio: o código (ID) e o nome.
    /// </summary>
    public class CondominioKey : VELTADEXKey<string>
    {
        /// <summary>
        /// Estados pedidos na listagem de condomínios; os nomes de uso corrente são aliases dos três
        /// estados guardados.
        /// </summary>
        [Flags]
        public enum EstadoCondominio
        {
            Activo = 1,
            Inactivo = 2,
            RascunhoTemporario = 4,
            Todos = Activo | Inactivo | RascunhoTemporario,
            Ativo = Activo,
            Aberto = Activo,
            Atuais = Activo,
            Geridos = Activo,
            EmProducao = Activo,
            InVigor = Activo,
            Contencioso = Activo
        }

        public EstadoCondominio Estado { get; set; }

        public new CondominioKey Clone() => (CondominioKey)base.Clone();
    }
}
