namespace VELTADEX.Resources.Strings
{
    /// <summary>
    /// Display text of each VELTADEX.Enums.MaritalStatus value, keyed by the value's name (MaritialStatus.resx).
    /// </summary>
    internal class MaritialStatus
    {
    }
}
