/*
 * Contract for one action run with a context, recipient and payload, returning success.
 */
namespace VELTADEX.Tasks.Actions
{
    public interface IGCITaskAction
    {
        bool Run(string context, string reportee, string data);
    }
}
