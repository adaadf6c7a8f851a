/*
 * Returns a dash for a null or empty string, otherwise the string.
 */
namespace VELTADEX.ExtensionMethods
{
    public static class StringsExtensions
    {
        public static string ReplaceByDefaultIfEmpty(this string value)
        {
            return string.IsNullOrEmpty(value) ? "-" : value;
        }
    }
}
