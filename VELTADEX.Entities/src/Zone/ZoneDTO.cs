/*
 * Zone of a commonhold. Each property is bound by Column to its stored name, such as Id to CodZona
 * and CommonholdId to CodCondominio.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELTADEX.Entities.Zone
{
    public class ZoneDTO
    {
        [Column("CodZona")]
        public int Id { get; set; }

        [Column("CodCondominio")]
        public string CommonholdId { get; set; }

        [Column("Nome")]
        public string Name { get; set; }

        [Column("NFraccoes")]
        public short? NFractions { get; set; }

        [Column("Morada")]
        public string Address { get; set; }

        [Column("Permilagem")]
        public decimal? Permilage { get; set; }

        /// <summary>
        /// PermSeg and NFracSeg keep their stored abbreviations and sit beside Permilage and
        /// NFractions.
        /// </summary>
        [Column("PermSeg")]
        public decimal? PermSeg { get; set; }

        [Column("NFracSeg")]
        public short? NFracSeg { get; set; }

        [Column("SaldoInicial")]
        public decimal? OpeningBalance { get; set; }

        [Column("SaldoInicialFR")]
        public decimal? OpeningBalanceFR { get; set; }

        /// <summary>
        /// The auxiliary permilages use Double, while Permilage and PermSeg are decimal.
        /// </summary>
        [Column("PermilagemAux1")]
        public Double? PermilageAux1 { get; set; }

        [Column("PermilagemAux2")]
        public Double? PermilageAux2 { get; set; }
    }
}
