/*
 * Contract for a task step that handles typed data and reports success.
 */
namespace VELTADEX.Tasks.Actions
{
    public interface IGCITaskAction<in T>
    {
        bool Run(string context, string reportee, T data);
    }
}
