/*
 * Integer key whose ToString returns the inherited Nome value.
 */
using VELTADEX.UTL;

namespace VELTADEX.Entities
{
    public class VELTADEXUserKey : VELTADEXKey<int>
    {
        public override string ToString()
        {
            return Nome;
        }

    }
}
