/*
 * Groups the seven main-window navigation items and exposes each to bindings through the
 * IMainWindowNavigationItem interface. It also activates and deactivates them as one unit.
 * Activate turns on every item and listens to the UCP service, and Deactivate undoes both in the
 * same order. A UCP status change raises only a notification for ProfileNavigationItem, so
 * bindings on that property fetch the same item again.
 */
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Ksde.UI.Ucp.Service;

namespace NorveVia.Ksde.UI.MainWindow.ViewModel.Navigation
{
    public sealed class NavigationViewModel : BaseViewModel, NorveVia.UI.Common.IActivationAware
    {
        /// <summary>
        /// Held as concrete types and called directly in Activate and Deactivate. The public
        /// properties below return the same instances typed as IMainWindowNavigationItem.
        /// </summary>
        private readonly DashboardNavigationItem _dashboardNavigationItem;
        private readonly PaywallNavigationItem _paywallNavigationItem;
        private readonly SettingsNavigationItem _settingsNavigationItem;
        private readonly ProfileNavigationItem _profileNavigationItem;
        private readonly SupportNavigationItem _supportNavigationItem;
        private readonly NewsListNavigationItem _newsListNavigationItem;
        private readonly MultideviceNavigationItem _multideviceNavigationItem;
        /// <summary>
        /// Its StatusChanged event is the only one this class subscribes to itself; each item
        /// manages its own subscriptions.
        /// </summary>
        private readonly UcpService _ucpService;

        /// <summary>
        /// Every dependency is guarded against null, so a null argument fails construction before
        /// any field is set.
        /// </summary>
        public NavigationViewModel(
            DashboardNavigationItem dashboardNavigationItem,
            PaywallNavigationItem paywallNavigationItem, 
            SettingsNavigationItem settingsNavigationItem,
            ProfileNavigationItem profileNavigationItem,
            SupportNavigationItem supportNavigationItem,
            NewsListNavigationItem newsListNavigationItem,
            MultideviceNavigationItem multideviceNavigationItem,
            UcpService ucpService)
        {
            Guard.ArgumentIsNotNull(dashboardNavigationItem, nameof(dashboardNavigationItem));
            Guard.ArgumentIsNotNull(paywallNavigationItem, nameof(paywallNavigationItem));
            Guard.ArgumentIsNotNull(settingsNavigationItem, nameof(settingsNavigationItem));
            Guard.ArgumentIsNotNull(profileNavigationItem, nameof(profileNavigationItem));
            Guard.ArgumentIsNotNull(supportNavigationItem, nameof(supportNavigationItem));
            Guard.ArgumentIsNotNull(newsListNavigationItem, nameof(newsListNavigationItem));
            Guard.ArgumentIsNotNull(multideviceNavigationItem, nameof(multideviceNavigationItem));
            Guard.ArgumentIsNotNull(ucpService, nameof(ucpService));

            _dashboardNavigationItem = dashboardNavigationItem;
            _paywallNavigationItem = paywallNavigationItem;
            _settingsNavigationItem = settingsNavigationItem;
            _profileNavigationItem = profileNavigationItem;
            _supportNavigationItem = supportNavigationItem;
            _newsListNavigationItem = newsListNavigationItem;
            _multideviceNavigationItem = multideviceNavigationItem;
            _ucpService = ucpService;
        }

        /// <summary>
        /// Each property returns the same stored instance on every read.
        /// </summary>
        public IMainWindowNavigationItem DashboardNavigationItem => _dashboardNavigationItem;

        public IMainWindowNavigationItem PaywallNavigationItem => _paywallNavigationItem;

        public IMainWindowNavigationItem SettingsNavigationItem => _settingsNavigationItem;

        public IMainWindowNavigationItem ProfileNavigationItem => _profileNavigationItem;

        public IMainWindowNavigationItem SupportNavigationItem => _supportNavigationItem;

        public IMainWindowNavigationItem NewsListNavigationItem => _newsListNavigationItem;

        public IMainWindowNavigationItem MultideviceNavigationItem => _multideviceNavigationItem;

        /// <summary>
        /// Each item's Activate expects the "MainWindow" region to be findable, so this should run
        /// only after that region exists. Items are activated in field order, and the UCP handler
        /// is attached last.
        /// </summary>
        public void Activate()
        {
            _dashboardNavigationItem.Activate();
            _paywallNavigationItem.Activate();
            _settingsNavigationItem.Activate();
            _profileNavigationItem.Activate();
            _supportNavigationItem.Activate();
            _newsListNavigationItem.Activate();
            _multideviceNavigationItem.Activate();
            _ucpService.StatusChanged += OnUcpStatusChanged;
        }

        /// <summary>
        /// Mirrors Activate in the same order, removing each item's subscriptions and then the UCP
        /// handler.
        /// </summary>
        public void Deactivate()
        {
            _dashboardNavigationItem.Deactivate();
            _paywallNavigationItem.Deactivate();
            _settingsNavigationItem.Deactivate();
            _profileNavigationItem.Deactivate();
            _supportNavigationItem.Deactivate();
            _newsListNavigationItem.Deactivate();
            _multideviceNavigationItem.Deactivate();
            _ucpService.StatusChanged -= OnUcpStatusChanged;
        }

        /// <summary>
        /// The connection status in the event arguments is not read. Raising the property name
        /// alone is enough for bindings to evaluate the profile item again.
        /// </summary>
        private void OnUcpStatusChanged(object sender, NorveVia.UI.Core.Events.DataEventArgs<NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.ConnectionStatus> eventArgs) => RaisePropertyChanged(nameof(ProfileNavigationItem));
    }
}
