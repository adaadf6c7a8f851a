/*
 * Criteria for filtering budget requests by building address and applicant name.
 */
namespace VELTADEX.PortalCondomino.Entities.Budgets;

public class FilterBudgetRequest
{
    public string BuildingAddress { get; set; }
    public string ApplicantName { get; set; }
}
