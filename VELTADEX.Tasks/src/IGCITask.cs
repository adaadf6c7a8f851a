/*
 * Contract for a scheduled job: LoadAsync gathers its data, then RunAsync acts on it, with
 * optional error and success callbacks.
 */
namespace VELTADEX.Tasks
{
    using System;
    using System.Threading.Tasks;

    public interface IGCITask
    {
        Task<bool> LoadAsync();

        Task<bool> RunAsync(Action<string> errorCallback = null, Action<string> successCallback = null);

        IGCITaskReporter Report { get; set; }
    }
}
