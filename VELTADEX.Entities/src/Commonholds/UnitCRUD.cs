/*
 * Maps one unit row for create, read and update through data annotations. Most properties carry a
 * Column attribute that binds them to a differently named column. Landlord, Tenant, Zones and
 * InsuranceCompany have no Column attribute, so a mapper that honours these annotations uses the
 * property names themselves. Each id field sits beside a text field for display.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VELTADEX.Entities.Commonholds
{
    public class UnitCRUD
    {
        /// <summary>
        /// Key marks the string Id as the identifying property. Its column name differs from the
        /// property name.
        /// </summary>
        [Key]
        [Column("CodFraccao")]
        public string Id { get; set; }
        [Column("Nome")]
        public string Name { get; set; }
        [Column("CodCondominio")]
        public string CommonholdId { get; set; }
        [Column("CodProprietario")]
        public int? LandlordId { get; set; }
        /// <summary>
        /// Text that pairs with LandlordId, kept without a Column attribute. Tenant pairs with
        /// TenantId in the same way.
        /// </summary>
        public string Landlord { get; set; }
        [Column("CodInquilino")]
        public int? TenantId { get; set; }
        public string Tenant { get; set; }
        [Column("CodZona")]
        public int? ZoneId { get; set; }
        [Column("CodCompanhia")]
        public int? InsuranceCompanyId { get; set; }
        [Column("Permilagem")]
        public decimal? Permilage { get; set; }
        [Column("QuotaOrc")]
        public decimal? OrcQuota { get; set; }
        [Column("QuotaFR")]
        public decimal? FractionQuota { get; set; }
        [Column("QuotaSeg")]
        public decimal? InsuranceQuota { get; set; }
        [Column("ActualOrc")]
        public string ActualOrc { get; set; }
        [Column("ActualFR")]
        public string ActualFR { get; set; }
        /// <summary>
        /// The four percentage fields are nullable shorts, and their property names repeat the
        /// column names.
        /// </summary>
        [Column("PercOrc_Prop")]
        public short? PercOrc_Prop { get; set; }
        [Column("PercSeg_Prop")]
        public short? PercSeg_Prop { get; set; }
        [Column("PercFR_Prop")]
        public short? PercFR_Prop { get; set; }
        [Column("PercExtr_Prop")]
        public short? PercExtr_Prop { get; set; }
        [Column("Area")]
        public decimal? Area { get; set; }
        [Column("NActas")]
        public int? NMinutes { get; set; }
        [Column("NVotos")]
        public int? NVotes { get; set; }
        [Column("CodEstadoContenc")]
        public int? ContainmentStatusCode { get; set; }
        [Column("DtInicioContenc")]
        public DateTime? StartDateContainment { get; set; }
        [Column("PagaSegColect")]
        public bool? PagaSegColect { get; set; }
        [Column("CapitalObrigat")]
        public decimal? MandatoryCapital { get; set; }
        [Column("CapitalPagar")]
        public decimal? CapitalPayable { get; set; }
        [Column("CapitalIndivid")]
        public decimal? IndividualCapital { get; set; }
        [Column("NApolice")]
        public string PolicyNumber { get; set; }
        [Column("DtExpiracao")]
        public DateTime? ExpirationDate { get; set; }
        /// <summary>
        /// Unlike ExpirationDate, this is a string, so no date conversion happens in this type.
        /// </summary>
        [Column("DtApresentSeg")]
        public string PresentationDateInsurance { get; set; }
        [Column("Obs")]
        public string Obs { get; set; }
        [Column("ActualSeg")]
        public string CurrentInsurance { get; set; }
        /// <summary>
        /// These two fields and IndividualInsurancePremium are double, while the other amounts are
        /// decimal. Combining them in arithmetic needs an explicit conversion.
        /// </summary>
        [Column("PermilagemAux1")]
        public double? PermilageAux1 { get; set; }
        [Column("PermilagemAux2")]
        public double? PermilageAux2 { get; set; }
        [Column("PremioSeguroIndividual")]
        public double? IndividualInsurancePremium { get; set; }

        /// <summary>
        /// Text that pairs with ZoneId, just as InsuranceCompany pairs with InsuranceCompanyId.
        /// </summary>
        public string Zones { get; set; }

        public string InsuranceCompany { get; set; }

    }
}
