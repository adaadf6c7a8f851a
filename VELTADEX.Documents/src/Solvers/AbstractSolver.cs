/*
 * Defines the marker characters that tell which kind of template placeholder a string is, plus a
 * check that compares a string's first character with one of them.
 */
namespace VELTADEX.Documents.Solvers
{
    internal abstract class AbstractSolver
    {
        /// <summary>
        /// Only the first character is tested, so "_Name" with Simple gives true. Null gives false,
        /// and an empty string has no first character, so indexing it throws.
        /// </summary>
        public static bool IsA(string content, Wildcards type)
        {
            return ((content != null) && (content[0] == (char)type));
        }

        /// <summary>
        /// Each member's underlying value is its marker character, so casting to char yields the
        /// symbol that IsA compares against.
        /// </summary>
        public enum Wildcards
        {
            /// <summary>
            /// %
            /// </summary>
            Table = '%',

            /// <summary>
            /// _
            /// </summary>
            Simple = '_',

            /// <summary>
            /// #
            /// </summary>
            Modifier = '#',

            /// <summary>
            /// $
            /// </summary>
            Reference = '$',

            /// <summary>
            /// &lt;
            /// </summary>
            Complex = '<',

            /// <summary>
            /// {
            /// </summary>
            Regex = '{',

            /// <summary>
            /// !
            /// </summary>
            Calculus = '!',

            /// <summary>
            /// @
            /// </summary>
            Style = '@',

            /// <summary>
            /// |
            /// </summary>
            Splitter = '|',

            /// <summary>
            /// &amp;
            /// </summary>
            Input = '&',

            /// <summary>
            /// *
            /// </summary>
            Context = '*'
        }
    }
}
