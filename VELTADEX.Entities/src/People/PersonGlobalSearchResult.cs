/*
 * One result of a global person search: a unit with its commonhold, its status, the owner, spouse
 * and tenant names, and nullable ids for the owner and tenant.
 */
namespace VELTADEX.Entities.People
{
    public class PersonGlobalSearchResult
    {
        public string Status { get; set; }
        public string UnitId { get; set; }
        public string UnitName { get; set; }
        public string Owner { get; set; }
        public int? OwnerId { get; set; }
        public string Spouse { get; set; }
        public string Tenant { get; set; }
        public int? TenantId { get; set; }
        public string Commonhold { get; set; }
        public string CommonholdId { get; set; }
    }
}
