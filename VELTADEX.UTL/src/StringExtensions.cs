using System.IO;

namespace VELTADEX.UTL
{
    public static class StringExtensions
    {
        /// <summary>
        /// Cada caracter que um nome de ficheiro não aceita passa a sublinhado.
        /// </summary>
        public static string ToPathSafeString(this string name)
        {
            foreach (var c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return name;
        }
    }
}
