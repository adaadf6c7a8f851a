/*
 * Holds a bank account row (TConta) together with its bank details, its holder and the condominium
 * it belongs to, all as flat properties.
 */
using System;

namespace VELTADEX.DTO.MovimentosFinanceiros
{
    /// <summary>
    /// Conta bancária (TConta) e o seu titular.
    /// </summary>
    public class ContaBancaria
    {
        public int CodConta { get; set; }

        public int? CodTipoConta { get; set; }

        public string Nome { get; set; }

        public string Conta { get; set; }

        public string NIB { get; set; }

        public string NomeBanco { get; set; }

        public string Agencia { get; set; }

        public string Gestor { get; set; }

        public string Morada { get; set; }

        public string Telefones { get; set; }

        /// <summary>
        /// Nullable, so null when no opening date is recorded.
        /// </summary>
        public DateTime? DtAbertura { get; set; }

        public string Obs { get; set; }

        public string Titular { get; set; }

        public string CodTitular { get; set; }

        public string TipoTitular { get; set; }

        /// <summary>
        /// Marks the account as the main one; nothing in this class limits the flag to one account
        /// per condominium.
        /// </summary>
        public bool Principal { get; set; }

        public string CodCondominio { get; set; }

        public string NomeCondominio { get; set; }
    }
}
