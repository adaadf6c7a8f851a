namespace VELTADEX.PortalCondomino.Entities;

public static class Extensions
{
    /// <summary>
    /// The last tick of the given day, e.g. 2024-05-10 23:59:59.9999999.
    /// </summary>
    public static DateTime ToDayEnd(this DateTime date) => date.Date.AddDays(1).AddTicks(-1);
}
