namespace VELTADEX.Documents
{
    /// <summary>
    /// The display name of a context value, given by name; GetDescription reads it as the
    /// System.ComponentModel description it is.
    /// </summary>
    internal sealed class DescriptionAttribute : System.ComponentModel.DescriptionAttribute
    {
        public DescriptionAttribute(string name) : base(name) { }
    }
}
