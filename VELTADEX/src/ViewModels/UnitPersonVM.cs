/*
 * Links a unit id and a person-type value to a TPagador record.
 */
using VELTADEX.DAL;
using VELTADEX.Enums;

namespace VELTADEX.ViewModels {
    public class UnitPersonVM {
        public string UnitId { get; set; }
        public UnitPersonType Type { get; set; }
        public TPagador Person { get; set; }
    }
}
