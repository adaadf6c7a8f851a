/*
 * Commonhold entity keyed by a string Id. It carries a name, an address, a VAT number, a lifecycle
 * status and a metadata string.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using VELTADEX.UTL;

namespace VELTADEX.Entities.Commonholds
{
    public class Commonhold
    {
        /// <summary>
        /// Values start at 1, so an unset Status, which is 0, matches no named member. The
        /// Description attributes hold the display text for each value.
        /// </summary>
        public enum CommonholdStatus
        {
            [Description("Em Construção")]
            InConstruction = 1,
            [Description("Ativo")]
            Active = 2,
            [Description("Inativo")]
            Inactive = 3
        }

        [Key]
        public string Id { get; set; }

        public string Name { get; set; }

        public string Address { get; set; }

        public CommonholdStatus Status { get; set; }

        public string VATNumber { get; set; }

        /// <summary>
        /// JSON with the commonhold's "Documents" and "Dates".
        /// </summary>
        public string Metadata { get; set; }
    }
}
