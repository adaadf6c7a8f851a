using System;
using System.Globalization;

namespace VELTADEX.Contracts
{
    public static class DateExtensions
    {
        /// <summary>
        /// The date written out in Portuguese, e.g. "5 de março de 2024".
        /// </summary>
        public static string ToFullDate(this DateTime date)
        {
            return date.ToString("d 'de' MMMM 'de' yyyy", CultureInfo.GetCultureInfo("pt-PT"));
        }
    }
}
