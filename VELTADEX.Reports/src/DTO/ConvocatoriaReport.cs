/*
 * Flat data holder with one instance per condominium member and meeting. It carries names,
 * addresses, meeting data and text blocks for a report to read. It has no behaviour and no checks.
 */
using System;
using System.Collections.Generic;


namespace VELTADEX.Reports.DTO
{
    public class ConvocatoriaReport
    {
        public string CodCondominio { get; set; }
        public string NomeCondominio { get; set; }
        public string MoradaCondominio { get; set; }
        public int CodCondomino { get; set; }
        public string NomeCondomino { get; set; }
        public string NomeConjuge { get; set; }
        public string MoradaCondomino { get; set; }
        /// <summary>
        /// Null unless set. Because it is an IEnumerable, a caller may assign a deferred query that
        /// runs again on each enumeration.
        /// </summary>
        public IEnumerable<string> EmailsCondomino { get; set; }
        public string NomeProcurador { get; set; }
        public string MoradaProcurador { get; set; }
        public int CodAssembleia { get; set; }
        public string LocalAssembleia { get; set; }
        public string Tipo { get; set; }
        public DateTime DataAssembleia { get; set; }
        /// <summary>
        /// Stays DateTime.MinValue when no value is assigned, since the type is not nullable.
        /// </summary>
        public DateTime DataAlternativaAssembleia { get; set; }
        public string OrdemTrabalhos { get; set; }
        public string Registo { get; set; }
    }
}
