/*
 * Empty abstract base class with a parameterless constructor; it adds no state or behavior.
 */
namespace VELTADEX.Services
{
    public abstract class BaseService
    {
        public BaseService()
        {
        }
    }
}
