/*
 * Empty abstract base class for controllers, holding no state.
 */
namespace VELTADEX.Controllers
{
    public abstract class BaseController
    {
        public BaseController()
        {
        }
    }
}
