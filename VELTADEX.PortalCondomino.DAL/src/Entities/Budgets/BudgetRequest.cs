namespace VELTADEX.PortalCondomino.Entities.Budgets;

/// <summary>
/// A request for a management budget for a building, sent from the landing page or the API.
/// </summary>
public class BudgetRequest
{
    public int Id { get; set; }
    public string ApplicantEmail { get; set; }
    public string ApplicantName { get; set; }
    public string ApplicantPhoneNumber { get; set; }
    public string BuildingAddress { get; set; }
    public int BuildingAge { get; set; }
    public string BuildingName { get; set; }
    public int Elevators { get; set; }
    public int Garages { get; set; }
    public int Habitations { get; set; }
    public int Offices { get; set; }
    public int OtherFractions { get; set; }
    public string OtherInformation { get; set; }
    public int Storage { get; set; }
    public int Stories { get; set; }
    public DateTime? CreatedOn { get; set; }
}
