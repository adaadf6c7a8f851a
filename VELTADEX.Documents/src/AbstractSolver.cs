/*
 * Defines the marker characters that tag what kind of content a string holds, and a check of a
 * string's first character against one marker.
 */
namespace VELTADEX.Documents
{
    public abstract class AbstractSolver
    {
        public enum Wildcards
        {
            Table = '%',     // 37
            Simple = '_',    // 95
            Modifier = '#',  // 35
            Reference = '$', // 36
            Complex = '<',   // 60
            Regex = '{',     // 123
            Calculus = '!',  // 33
            Style = '@',     // 64
            Splitter = '|',  // 124
            Input = '&',     // 38
            Context = '*'    // 42
        }

        public static bool IsA(string content, Wildcards type)
        {
            // Null or empty content is never a match. For example, "%Lista" matches Table, while
            // "x%" matches nothing.
            return !string.IsNullOrEmpty(content) && (int)content[0] == (int)type;
        }
    }
}
