/*
 * Turns an enum type into integer ID/description pairs, sorted by numeric value, for use as a
 * selection source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELTADEX.UTL;

namespace VELTADEX.Controllers
{
    public static class ServiceHelpers
    {
        public static ICollection<VELTADEXKey<int>> GetEnumAsDataSource<T>() where T : struct, IConvertible
        {
            // The struct/IConvertible constraint still admits non-enums such as int, hence this
            // runtime check.
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type");
            }

            return Enum.GetValues(typeof(T))
                .Cast<T>()
                .Select(value => new VELTADEXKey<int> { ID = Convert.ToInt32(value), Nome = ((Enum)(object)value).GetDescription() })
                .OrderBy(item => item.ID)
                .ToList();
        }
    }
}
