using System;
using NorveVia.Kis.UI.Reporting.View;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.UI.Reporting.ViewModel.NewReports;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Platform.Services.ViewNavigation;

namespace NorveVia.Kis.UI.Reporting.Services
{
    /// <summary>
    /// Opens the reports window, whose view model (registered with the window) takes the show
    /// parameters; the reports and quarantine settings page is the edition's navigator's.
    /// </summary>
    public sealed class ReportsViewLauncher : IReportsViewLauncher
    {
        private readonly Lazy<WindowLauncher> _windowLauncher;
        private readonly Lazy<IViewNavigator> _viewNavigator;

        public ReportsViewLauncher(Lazy<WindowLauncher> windowLauncher, Lazy<IViewNavigator> viewNavigator)
        {
            _windowLauncher = Guard.EnsureArgumentIsNotNull(windowLauncher);
            _viewNavigator = Guard.EnsureArgumentIsNotNull(viewNavigator);
        }

        public void ShowNewReports(ReportsShowParameters reportsShowParameters)
        {
            Guard.ArgumentIsNotNull(reportsShowParameters);
            _windowLauncher.Value.ShowWindow<NewReportsWindow>(
                resolverOverrides: new DependencyOverride<ReportsShowParameters>(reportsShowParameters));
        }

        public void ShowReportsAndQuarantineSettings() =>
            _viewNavigator.Value.ShowReportsAndQuarantineSettingsPage();
    }
}
