/*
 * Hosts one swappable dashboard content object next to a status bar, and passes activation, Prism
 * navigation callbacks and window-shown statistics on to whichever content is current. Activate
 * and Deactivate switch an _isActivated flag, so repeated calls do nothing. Each call toggles both
 * the status bar and the content. The DashboardContent setter deactivates the old content and
 * activates the new one, and it must run on the UI thread. The navigation and statistics members
 * do nothing of their own: they forward to the content only when it implements the matching
 * interface.
 */
using NorveVia.Kis.UI.Dashboard.ViewModel;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka.Extensions.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.ViewModel;
using NorveVia.UI.Framework.WeakEvents;
using Prism.Regions;

namespace NorveVia.Kis.UI.Dashboard.ViewModel
{
    using NorveVia.Platform.UI.Shell.Dashboard.Services;

    [UiEventStatistics]
    public sealed class BBUnifiedDashboardViewModel : BaseViewModel, IBBUnifiedDashboardViewModel, IUiEventModifierForShown, INavigationAware
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("MainWindow");

        private readonly StatusBarViewModel _statusBarViewModel;
        private IDashboardContent _dashboardContent;
        /// <summary>
        /// Tracks only this view model's own state, so Activate and Deactivate each run once per
        /// transition; the content's state is driven separately by those calls and by the setter.
        /// </summary>
        private bool _isActivated;

        public BBUnifiedDashboardViewModel(ProductType productType, StatusBarViewModel statusBarViewModel)
        {
            Guard.ArgumentIsNotNull(statusBarViewModel, nameof(statusBarViewModel));

            _statusBarViewModel = statusBarViewModel;
            // The same instance is stored twice: the concrete field is used for the Activate and
            // Deactivate calls, and the interface-typed property is exposed for binding.
            StatusBar = statusBarViewModel;
            ProductType = productType;
        }

        public ProductType ProductType { get; private set; }
        public IStatusBarViewModel StatusBar { get; private set; }

        public IDashboardContent DashboardContent
        {
            get => _dashboardContent;
            set
            {
                Trace.TraceInformation("Set dashboard");

                Guard.AssertIsUiThread();

                // Null on either side is skipped, so assigning null only deactivates the old
                // content, and setting content when none existed only activates the new one.
                _dashboardContent?.Deactivate();
                _dashboardContent = value;
                _dashboardContent?.Activate();
                this.RaisePropertyChanged(nameof(DashboardContent));
            }
        }

        public void Activate()
        {
            if (_isActivated)
            {
                Trace.TraceInformation("Dashboard is already activated");
                return;
            }

            _isActivated = true;
            // The status bar is activated even when no content is set yet, so it tracks this view
            // model's activation rather than the content's.
            _statusBarViewModel.Activate();

            if (_dashboardContent == null)
            {
                Trace.TraceInformation("Dashboard content is null, skip Activate");
                return;
            }

            Trace.TraceInformation($"Dashboard content is not null {_dashboardContent.GetType()}, Activate");
            _dashboardContent.Activate();
        }

        public void Deactivate()
        {
            var isActive = _isActivated;
            if (isActive)
            {
                Trace.TraceInformation("Deactivate");
                _isActivated = false;
                // The status bar and content are deactivated in the reverse order to Activate;
                // with null content only the status bar is deactivated.
                _statusBarViewModel.Deactivate();

                _dashboardContent?.Deactivate();
            }
            else
            {
                Trace.TraceInformation("Skip Deactivate due _isActivated = false");
            }
        }

        void INavigationAware.OnNavigatedTo(NavigationContext navigationContext)
        {
            (_dashboardContent as INavigationAware)?.OnNavigatedTo(navigationContext);
        }

        /// <summary>
        /// When there is no content, or the content does not implement INavigationAware, this
        /// returns true, so Prism reuses this view model as the navigation target.
        /// </summary>
        bool INavigationAware.IsNavigationTarget(NavigationContext navigationContext) => (_dashboardContent as INavigationAware)?.IsNavigationTarget(navigationContext) ?? true;

        void INavigationAware.OnNavigatedFrom(NavigationContext navigationContext)
        {
            (_dashboardContent as INavigationAware)?.OnNavigatedFrom(navigationContext);
        }

        /// <summary>
        /// Passes the builder to the current content through the Optional As and Do helpers, so the
        /// event is changed only when the content implements IUiEventModifierForShown.
        /// </summary>
        void IUiEventModifierForShown.ModifyWindowShownEvent(UiEventBuilder builder) => 
            _dashboardContent.As<IUiEventModifierForShown>()
                .Do(modifier => modifier.ModifyWindowShownEvent(builder));
    }
}
