using System;
using System.Globalization;

namespace VELTADEX.Shared {
    /// <summary>
    /// Static class that supports all extension methods in the project.
    /// </summary>
    public static class ExtensionMethods {
        /// <summary>
        /// Receives a number and returns it formatted, using dots to separate groups of digits.
        /// </summary>
        /// <param name="value">The value whose number will be formatted.</param>
        public static string GetNumberWithComas(this string value) {
            // Returns an empty string when the value is not a valid Int32 (null, decimals,
            // overflow).
            string number = string.Empty;
            if (Int32.TryParse(value, out Int32 numberSplit)) {
                string format = "N0";
                // Fresh invariant-based format with dots as group separator, e.g. "1234567"
                // becomes "1.234.567", "-1500" becomes "-1.500".
                NumberFormatInfo info = new NumberFormatInfo();
                info.NumberGroupSizes = new int[] { 3 };
                info.NumberGroupSeparator = ".";
                number = numberSplit.ToString(format, info);
            }
            return number;
        }
    }
}
