/*
 * Contract for an object that produces a report and returns whether that worked.
 */
namespace VELTADEX.Tasks
{
    public interface IGCITaskReporter
    {
        bool Report();
    }
}
