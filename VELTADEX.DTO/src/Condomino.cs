/*
 * Plain data holders for a unit owner and for the attorney who may represent them. Condomino keeps
 * the attorney twice: as the code in CodProcurador and as an optional Procurador object, and the
 * two are set separately.
 */
using System.Collections.Generic;

namespace VELTADEX.DTO
{
    /// <summary>
    /// Condómino (TPagador) com os contactos e o procurador.
    /// </summary>
    public class Condomino
    {
        public int CodCondomino { get; set; }

        public string Nome { get; set; }

        public string NomeConjuge { get; set; }

        public string Morada { get; set; }

        public string MoradaFacturacao { get; set; }

        public string NContribuinte { get; set; }

        public string Profissao { get; set; }

        /// <summary>
        /// Not initialized by the class, so it stays null until a caller assigns a list.
        /// </summary>
        public List<string> Emails { get; set; }

        public int CodProcurador { get; set; }

        /// <summary>
        /// May be null even when CodProcurador is set, since nothing here fills it from the code.
        /// </summary>
        public Procurador Procurador { get; set; }
    }

    /// <summary>
    /// Procurador (TProcurador) de um condómino.
    /// </summary>
    public class Procurador
    {
        public int CodProcurador { get; set; }

        public string Nome { get; set; }

        public string Morada { get; set; }

        public string NIF { get; set; }

        public List<string> Emails { get; set; }
    }
}
