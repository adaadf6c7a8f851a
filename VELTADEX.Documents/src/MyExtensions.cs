/*
 * Small helpers: making keys and names usable as file names, converting a key to a string-keyed
 * copy, truncating text with an ellipsis, and adding pairs to tuple lists.
 */
using VELTADEX.UTL;
using System;
using System.Collections.Generic;
using System.IO;

namespace VELTADEX.Documents
{
    static class MyExtensions
    {
        public static string ToPathSafeString(this VELTADEXKey<int> key)
        {
            return ToPathSafeString(key.ToString());
        }

        public static string ToPathSafeString(this VELTADEXKey<string> key)
        {
            return ToPathSafeString(key.ToString());
        }

        public static string ToPathSafeString(this string name)
        {
            // Para cada caracter inválido na string, substitui por um sublinhado
            foreach (var c in Path.GetInvalidFileNameChars())
            {
                // Every character the current platform forbids in file names becomes an
                // underscore. For example, "a/b" becomes "a_b".
                name = name.Replace(c, '_');
            }
            return name;
        }

        public static VELTADEXKey<string> Stringify<T>(this VELTADEXKey<T> key)
        {
            // Nome takes the key's ToString result, not the key's original name.
            return new VELTADEXKey<string>()
            {
                ID = key.ID.ToString(),
                Nome = key.ToString(),
                Tag = key.Tag
            };
        }

        public static string Wrap(this string value, short size)
        {
            // With size 10, strings up to 6 characters are returned as they are. Anything of 7 or
            // more characters is cut to 7 and followed by "...", as in "abcdefghij" becoming
            // "abcdefg...".
            if (value.Length < size - 3)
                return value;

            return value.Substring(0, size - 3) + "...";
        }

        public static void AddTuple<T1, T2>(this List<Tuple<T1, T2>> list, T1 key, T2 value)
        {
            list.Add(new Tuple<T1, T2>(key, value));
        }
    }
}
