/*
 * Creates the dashboard content of type T on the UI thread and exposes it as a task, so callers
 * off the UI thread can wait for it.
 */
namespace NorveVia.Platform.UI.Dashboard.Services
{
    using System.Threading.Tasks;
    using NorveVia.Platform.UI.Shell.Dashboard.Services;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.IoC;
    using NorveVia.UI.Framework.Threading.Executing;

    /// <summary>
    /// Warm-up for black box product
    /// </summary>
    public sealed class BBDashboardInitializer<T> : IDashboardInitilizer
        where T : IDashboardContent
    {
        private readonly IUnityContainer _unityContainer;

        public BBDashboardInitializer(IUnityContainer unityContainer)
        {
            Guard.ArgumentIsNotNull(unityContainer);

            _unityContainer = unityContainer;
        }

        public Task<IDashboardContent> Initialize()
        {
            // The completion source links the UI-thread delegate to the task that is returned; the
            // task finishes only after Resolve has run there.
            var warmupView = new TaskCompletionSource<IDashboardContent>();
            Executers.InUiAsync(() =>
            {
                var baseDashboardViewModel = _unityContainer.Resolve<T>();
                // The resolved instance is the task's result.
                warmupView.TrySetResult(baseDashboardViewModel);
            });
            
            return warmupView.Task;
        }
    }
}
