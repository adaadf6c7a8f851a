/*
 * Adds the litigation repository, one instance per scope, on top of the tasks' repositories. Those
 * register first, so any ILitigationRepository mapping they already made is kept, and this line is
 * then ignored.
 */
using SimpleInjector;
using VELTADEX.DAL.Litigations;
using VELTADEX.Entities.Litigations;

namespace VELTADEX.Infrastructure
{
    public static class ComposeRepositories
    {
        public static void Configure(Container container)
        {
            VELTADEX.Tasks.DependencyInjection.ConfigureRepositories(container);

            container.TryRegister<ILitigationRepository, LitigationRepository>(Lifestyle.Scoped);
        }
    }
}
