namespace VELTADEX.PortalCondomino.Entities.Users;

/// <summary>
/// Filter of the access requests as the desktop sends it (JSON in the query string).
/// </summary>
public class FilterUserAccessRequest
{
    public string FiscalNumber { get; set; }
    public string Email { get; set; }
    /// <summary>Id of a commonhold: requests of the payers of that commonhold.</summary>
    public string Commonhold { get; set; }
    public int? Status { get; set; }
    public DateTime? MinDate { get; set; }
    public DateTime? MaxDate { get; set; }
    /// <summary>False leaves out the removed requests.</summary>
    public bool ShowDeleted { get; set; }
    /// <summary>False leaves out the finalized (Ok) requests; null or true keeps them.</summary>
    public bool? ShowFinalized { get; set; }
    public FilterType FilterType { get; set; }
}

/// <summary>
/// How the filled-in criteria combine: all must match, any may match, or none may match.
/// </summary>
public enum FilterType
{
    All,
    Any,
    None
}
