/*
 * Produces the real dashboard view model asynchronously. The returned task completes only when the
 * main-window services stage continues and the injected factory has built the view model. If that
 * stage never continues, the task never completes. If the factory throws, no result is set.
 */
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.UI.Framework.Guards;
using System;
using System.Threading.Tasks;

namespace NorveVia.Kis.UI.Dashboard.ViewModel;

public sealed class BBUnifiedDashboardViewModelFactory
{
    private readonly IMainWindowServicesInitializationStage _mainWindowServicesInitializationStage;
    private readonly Func<IBBUnifiedDashboardViewModel> _dashboardFactory;

    public BBUnifiedDashboardViewModelFactory(
        IMainWindowServicesInitializationStage mainWindowServicesInitializationStage,
        Func<IBBUnifiedDashboardViewModel> dashboardFactory)
    {
        Guard.ArgumentIsNotNull(mainWindowServicesInitializationStage, nameof(mainWindowServicesInitializationStage));
        Guard.ArgumentIsNotNull(dashboardFactory, nameof(dashboardFactory));

        _mainWindowServicesInitializationStage = mainWindowServicesInitializationStage;
        _dashboardFactory = dashboardFactory;
    }

    public Task<IBBUnifiedDashboardViewModel> CreateMainWindowViewModelAsync()
    {
        // A TaskCompletionSource turns the stage's callback-style ContinueWith into a Task that
        // the view can chain on.
        var taskCompletion = new TaskCompletionSource<IBBUnifiedDashboardViewModel>();
        _mainWindowServicesInitializationStage.ContinueWith(
            () =>
            {
                var viewModel = _dashboardFactory();
                taskCompletion.SetResult(viewModel);
            });

        return taskCompletion.Task;
    }
}
