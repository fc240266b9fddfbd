/*
 * Base for the dashboard child view models. It follows the notification dashboard state service
 * while active and re-raises NotificationDashboardState whenever the service reports a change.
 * Activate subscribes, refreshes the property and then calls the subclass's OnActivate; Deactivate
 * calls OnDeactivate first and unsubscribes last, the reverse order. Subclasses can react to state
 * changes by overriding OnNotificationDashboardStateChanged, which is called after the property
 * change is raised.
 */
using System.Windows.Input;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.MainWindow.Services;
using NorveVia.Ksde.UI.Services;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Help;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel
{
    public abstract class DashboardViewModelBase : BaseViewModel, IActivationAware
    {
        private readonly NotificationDashboardStateService _notificationDashboardStateService;
        private readonly ProductUrlProvider _productUrlProvider;

        protected DashboardViewModelBase(ProductUrlProvider productUrlProvider,
            NotificationDashboardStateService notificationDashboardStateService)
            : base(TraceComponents.MainWindow)
        {
            _productUrlProvider = Guard.EnsureArgumentIsNotNull(productUrlProvider);
            _notificationDashboardStateService = Guard.EnsureArgumentIsNotNull(notificationDashboardStateService);
            LearnMoreCommand = new DelegateCommand(OnLearnMore);
        }

        /// <summary>
        /// Read from the service on every get, so raising the change is all a binding needs to
        /// refresh.
        /// </summary>
        public NotificationDashboardState NotificationDashboardState => _notificationDashboardStateService.State;

        public ICommand LearnMoreCommand { get; }

        public void Activate()
        {
            _notificationDashboardStateService.NotificationDashboardStateChanged += OnNotificationDashboardStateChangedEventHandler;
            // Changes made while the view model was inactive went unobserved, so the property is
            // raised once on activation.
            RaisePropertyChanged(nameof(NotificationDashboardState));

            OnActivate();
        }

        public void Deactivate()
        {
            OnDeactivate();

            _notificationDashboardStateService.NotificationDashboardStateChanged -= OnNotificationDashboardStateChangedEventHandler;
        }

        protected abstract void OnActivate();

        protected abstract void OnDeactivate();

        /// <summary>
        /// Does nothing by default; subclasses may override it.
        /// </summary>
        protected virtual void OnNotificationDashboardStateChanged()
        {
        }

        /// <summary>
        /// Opens the article about the notice shown: the Wi-Fi risks for an unsecure network, the
        /// unavailable providers for a region or provider the VPN can't serve, else the connection
        /// details.
        /// </summary>
        private void OnLearnMore()
        {
            // The state is read when the command runs, so the link matches the notice currently
            // shown.
            var link = NotificationDashboardState switch
            {
                NotificationDashboardState.UnsecureWifi => _productUrlProvider.WifiRisksLink(),
                NotificationDashboardState.NotAvailableInRegion or NotificationDashboardState.VpnProviderNotAvailable =>
                    _productUrlProvider.UnavailableProvidersArticle(),
                _ => _productUrlProvider.GetConnectDetailsLink()
            };
            WebBrowserLauncher.OpenInDefaultBrowserAsync(link);
        }

        private void OnNotificationDashboardStateChangedEventHandler()
        {
            Tracer.TraceInformation($"Notification dashboard state changed to {_notificationDashboardStateService.State}");

            RaisePropertyChanged(nameof(NotificationDashboardState));

            OnNotificationDashboardStateChanged();
        }
    }
}
