/*
 * Holds one credit posted to a unit of a condominium, with its number, date, description and
 * amount.
 */
using System;

namespace VELTADEX.DTO
{
    /// <summary>
    /// Crédito lançado a uma fração (TCredito).
    /// </summary>
    public class Credito
    {
        public int CodCredito { get; set; }

        public string CodCondominio { get; set; }

        /// <summary>
        /// Nullable, so a credit can exist with no payer attached.
        /// </summary>
        public int? CodPagador { get; set; }

        public int NumCredito { get; set; }

        public DateTime Data { get; set; }

        public string CodFracao { get; set; }

        public string NomeFracao { get; set; }

        public string Descricao { get; set; }

        public decimal Valor { get; set; }
    }
}
