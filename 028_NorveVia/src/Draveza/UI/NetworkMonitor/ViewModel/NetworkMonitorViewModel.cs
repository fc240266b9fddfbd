/*
 * Drives the network monitor window: it decides which tabs are shown, maps the selected tab to its
 * page view model, and publishes live traffic figures plus open-port and blocked-computer counts.
 * Activate attaches handlers to three view-settings objects and to the firewall and network attack
 * blocker settings. It then activates the tab view models that support activation, starts a
 * two-second UI timer and builds the tab list, and Deactivate undoes these steps. Each timer tick
 * and each view-setting change runs Update, which refreshes the shared TrafficStatisticsProvider,
 * passes it to the tab view models and recomputes the counters. Component settings changes rebuild
 * the tab list and keep the selection on a visible tab.
 */
namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using NorveVia.Platform.NativeInterop.Eka.VersionedAppStorage;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.Platform.NativeInterop.Structs.KscSettings;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.Kis.UI.NetworkMonitor.Controller;
    using NorveVia.Kis.UI.NetworkMonitor.Model;
    using NorveVia.Kis.UI.NetworkMonitor.Properties;
    using NorveVia.Kis.UI.NetworkMonitor.Service;
    using NorveVia.Kis.UI.Services.ProtectionComponents;
    using NorveVia.Kis.UI.Settings.Analytics;
    using NorveVia.Kis.UI.Settings.ViewModel;
    using NorveVia.UI.Platform.Services.Settings;
    using NorveVia.UI.Common;
    using NorveVia.UI.Framework.Exceptions;
    using NorveVia.UI.Framework.Extensions.Enums;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.Threading.Timers;
    using NorveVia.UI.Core.Statistic;
    using NorveVia.UI.Core.Shared.Statistics;
    using System.Windows.Threading;

    /// <summary>
    /// Tags the view model for UI event statistics under both the intrusion prevention and the
    /// application traffic features, combined as flags.
    /// </summary>
    [UiEventStatistics(StatisticsFeature = UiStatisticsFeature.IntrusionPreventionSystem | UiStatisticsFeature.FirewallApplicationTraffic)]
    public sealed class NetworkMonitorViewModel : BaseViewModel, IActivationAware
    {
        private readonly NetworkActivityOpenPortsViewSettings _portsViewSettings;
        private readonly NetworkTrafficViewSettings _networkTrafficViewSettings;
        private readonly NetworkActivityViewSettings _networkActivityViewSettings;
        private readonly TrafficStatisticsProvider _trafficStatisticsProvider;
        /// <summary>
        /// Created in the constructor to call Update every two seconds on the UI thread at
        /// Background priority; it is started in Activate and stopped in Deactivate.
        /// </summary>
        private readonly ITimer _updateTimer;
        private readonly NetworkMonitorTabViewModels _networkMonitorTabViewModels;
        private readonly BannedHostsServiceWithThrottling _bannedHosts;
        private readonly ISettingsWithEnabledAndLevelAndDeffered<CHipsSettings> _firewallSettingsController;
        private readonly ICompatibilityLayerSettings<NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.NetworkThreatProtection.Settings> _networkAttackBlockerController;
        private readonly ProtectionComponentInfoProvider _protectionComponentInfoProvider;
        private int _openPortsNumber;
        private int _blockedComputersNumber;
        /// <summary>
        /// Null until Activate first calls UpdateTabIdCollection; each rebuild replaces the whole
        /// collection instead of editing it, so bindings learn of it only through the Tabs
        /// notification.
        /// </summary>
        private ReadOnlyObservableCollection<NetworkMonitorTabId> _tabIdCollection;
        /// <summary>
        /// Holds the enum's default value until the first tab rebuild assigns a tab from the
        /// visible list.
        /// </summary>
        private NetworkMonitorTabId _selectedTab;

        public NetworkMonitorViewModel(TrafficStatisticsProvider trafficStatisticsProvider,
                                       NetworkActivityOpenPortsViewSettings portsViewSettings,
                                       NetworkActivityViewSettings networkActivityViewSettings,
                                       NetworkTrafficViewSettings networkTrafficViewSettings,
                                       NetworkMonitorTabViewModels networkMonitorTabViewModels,
                                       BannedHostsServiceWithThrottling bannedHosts,
                                       IPlatformSettingsManager settingsManager,
                                       ProtectionComponentInfoProvider protectionComponentInfoProvider)
        {
            Guard.ArgumentIsNotNull(trafficStatisticsProvider, nameof(trafficStatisticsProvider));
            Guard.ArgumentIsNotNull(portsViewSettings, nameof(portsViewSettings));
            Guard.ArgumentIsNotNull(networkTrafficViewSettings, nameof(networkTrafficViewSettings));
            Guard.ArgumentIsNotNull(networkActivityViewSettings, nameof(networkActivityViewSettings));
            Guard.ArgumentIsNotNull(networkMonitorTabViewModels, nameof(networkMonitorTabViewModels));
            Guard.ArgumentIsNotNull(bannedHosts, nameof(bannedHosts));
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
            Guard.ArgumentIsNotNull(protectionComponentInfoProvider, nameof(protectionComponentInfoProvider));
            _trafficStatisticsProvider = trafficStatisticsProvider;
            _portsViewSettings = portsViewSettings;
            _networkTrafficViewSettings = networkTrafficViewSettings;
            _networkActivityViewSettings = networkActivityViewSettings;
            _updateTimer = TimerFactory.CreateOnUi(Update,
                                                   TimeSpan.FromSeconds(2),
                                                   DispatcherPriority.Background);
            _networkMonitorTabViewModels = networkMonitorTabViewModels;
            _bannedHosts = bannedHosts;
            _firewallSettingsController = settingsManager.FirewallSettings;
            _networkAttackBlockerController = settingsManager.NetworkThreatProtectionSettings;
            _protectionComponentInfoProvider = protectionComponentInfoProvider;
        }

        public ReadOnlyObservableCollection<NetworkMonitorTabId> Tabs
        {
            get { return _tabIdCollection; }
        }

        /// <summary>
        /// Setting it also announces SelectedTabViewModel, because that page is derived from the
        /// selected tab and has no field of its own.
        /// </summary>
        public NetworkMonitorTabId SelectedTab
        {
            get
            {
                return _selectedTab;
            }
            set
            {
                _selectedTab = value;
                RaisePropertyChanged(nameof(SelectedTab));
                RaisePropertyChanged(nameof(SelectedTabViewModel));
            }
        }

        public BaseViewModel SelectedTabViewModel
        {
            get
            {
                // Maps each of the four tab ids to its page in the tab view model container; any
                // other value throws UnexpectedValueException.
                switch (SelectedTab)
                {
                    case NetworkMonitorTabId.NetworkActivity:
                        return _networkMonitorTabViewModels.NetworkActivityViewModel;
                    case NetworkMonitorTabId.OpenPorts:
                        return _networkMonitorTabViewModels.NetworkActivityOpenPortsViewModel;
                    case NetworkMonitorTabId.NetworkTraffic:
                        return _networkMonitorTabViewModels.NetworkTrafficViewModel;
                    case NetworkMonitorTabId.BlockedComputers:
                        return _networkMonitorTabViewModels.BlockedComputersPageViewModel;
                    default:
                        throw new UnexpectedValueException(SelectedTab);
                }
            }
        }

        /// <summary>
        /// These four traffic figures read straight from the provider, so they change only when
        /// Update refreshes the provider and raises their notifications.
        /// </summary>
        public ulong CurrentDownloadActivity
        {
            get { return _trafficStatisticsProvider.BytesPerSecondReceived; }
        }

        public ulong CurrentUploadActivity
        {
            get { return _trafficStatisticsProvider.BytesPerSecondSent; }
        }

        public ulong SummaryReceive
        {
            get { return _trafficStatisticsProvider.BytesReceived; }
        }

        public ulong SummarySend
        {
            get { return _trafficStatisticsProvider.BytesSent; }
        }

        public int OpenPortsNumber
        {
            get
            {
                return _openPortsNumber;
            }
            private set
            {
                _openPortsNumber = value;
                RaisePropertyChanged(nameof(OpenPortsNumber));
            }
        }

        public int BlockedComputersNumber
        {
            get
            {
                return _blockedComputersNumber;
            }
            private set
            {
                _blockedComputersNumber = value;
                RaisePropertyChanged("BlockedComputersNumber");
            }
        }

        /// <summary>
        /// Both flags treat a component as enabled only when it is also available, so a setting
        /// left on for an absent component still reads false.
        /// </summary>
        public bool IsFirewallEnabled
        {
            get { return IsFirewallAvailable && _firewallSettingsController.Enabled; }
        }

        public bool IsNetworkAttackBlockerEnabled
        {
            get { return IsNetworkAttackBlockerAvailable && _networkAttackBlockerController.Enabled; }
        }

        /// <summary>
        /// Handles Changed from the firewall and network attack blocker settings; the tab list is
        /// rebuilt first because turning the firewall on or off adds or removes tabs.
        /// </summary>
        private void SettingsChanged(object sender, EventArgs e)
        {
            UpdateTabIdCollection();

            RaisePropertyChanged(nameof(IsFirewallEnabled));
            RaisePropertyChanged(nameof(IsNetworkAttackBlockerEnabled));
        }

        /// <summary>
        /// Starts from every member of NetworkMonitorTabId and drops tabs whose component is
        /// missing or off. Example: firewall available but disabled and the blocker available keeps
        /// NetworkActivity and BlockedComputers but drops OpenPorts and NetworkTraffic. If nothing
        /// remains, the guard throws.
        /// </summary>
        private void UpdateTabIdCollection()
        {
            var currentTab = SelectedTab;

            var allTabs = EnumOperations.GetMembers<NetworkMonitorTabId>().ToList();

            if (!IsFirewallAvailable)
                allTabs.Remove(NetworkMonitorTabId.NetworkActivity);

            // IsFirewallEnabled already includes availability, so a missing firewall removes these
            // two tabs as well.
            if (!IsFirewallEnabled)
            {
                allTabs.Remove(NetworkMonitorTabId.OpenPorts);
                allTabs.Remove(NetworkMonitorTabId.NetworkTraffic);
            }

            if (!IsNetworkAttackBlockerAvailable)
                allTabs.Remove(NetworkMonitorTabId.BlockedComputers);
           
            _tabIdCollection = new ReadOnlyObservableCollection<NetworkMonitorTabId>(new ObservableCollection<NetworkMonitorTabId>(allTabs));

            Guard.ArgumentCollectionIsNotNullOrEmpty(_tabIdCollection, "Network monitor window doesn`t contain Tabs!");

            // Raised before SelectedTab is reassigned, so a bound tab list already holds the new
            // entries when the selection changes.
            RaisePropertyChanged(nameof(Tabs));

            // set the first tab if the current tab becomes unavailable
            SelectedTab = allTabs.Contains(currentTab) ? currentTab : _tabIdCollection.First();
        }

        /// <summary>
        /// Subscriptions come first so no settings change after activation is missed; the tab list
        /// is built last, which also moves SelectedTab onto a visible tab.
        /// </summary>
        public void Activate()
        {
            _networkActivityViewSettings.PropertyChanged += OnViewSettingsChanged;
            _networkTrafficViewSettings.PropertyChanged += OnViewSettingsChanged;
            _portsViewSettings.PropertyChanged += OnViewSettingsChanged;

            _firewallSettingsController.Changed += SettingsChanged;
            _networkAttackBlockerController.Changed += SettingsChanged;

            foreach (var tabViewModel in _networkMonitorTabViewModels.OfType<IActivationAware>())
            {
                tabViewModel.Activate();
            }

            _updateTimer.Start();

            UpdateTabIdCollection();
        }

        /// <summary>
        /// Stops the timer first so no further tick runs while handlers and tab pages are torn
        /// down, then reverses each subscription made in Activate.
        /// </summary>
        public void Deactivate()
        {
            _updateTimer.Stop();

            _networkActivityViewSettings.PropertyChanged -= OnViewSettingsChanged;
            _networkTrafficViewSettings.PropertyChanged -= OnViewSettingsChanged;
            _portsViewSettings.PropertyChanged -= OnViewSettingsChanged;

            _firewallSettingsController.Changed -= SettingsChanged;
            _networkAttackBlockerController.Changed -= SettingsChanged;

            foreach (var tabViewModel in _networkMonitorTabViewModels.OfType<IActivationAware>())
            {
                tabViewModel.Deactivate();
            }
        }

        /// <summary>
        /// Runs on the UI thread from the timer or from OnViewSettingsChanged. The provider is
        /// refreshed before anything reads it, because the tab pages, the port count and the four
        /// traffic properties all take their values from its latest state.
        /// </summary>
        private void Update()
        {
            _trafficStatisticsProvider.Update();

            _networkMonitorTabViewModels.Update(_trafficStatisticsProvider);

            // Flattens open ports across all applications, wraps each in a Connection and keeps
            // only those the open-ports view settings accept, so the count uses that view's
            // filter.
            OpenPortsNumber = _trafficStatisticsProvider.AppStatisticsList.SelectMany(appStatistics => appStatistics.OpenedPorts)
                                                                          .Select(fwConnection => new Connection(fwConnection))
                                                                          .Where(_portsViewSettings.IsConnectionVisible)
                                                                          .Count();

            // Zero when the network attack blocker is not available, so the banned-hosts service
            // is not queried for an absent component.
            BlockedComputersNumber = IsNetworkAttackBlockerAvailable ? _bannedHosts.GetBannedHosts(false).Count() : 0;

            // The traffic properties have no setter, so these notifications are what makes
            // bindings re-read the refreshed provider values.
            RaisePropertyChanged(nameof(SummaryReceive));
            RaisePropertyChanged(nameof(SummarySend));
            RaisePropertyChanged(nameof(CurrentDownloadActivity));
            RaisePropertyChanged(nameof(CurrentUploadActivity));
        }

        /// <summary>
        /// Both availability checks query the component info provider on every read instead of
        /// caching a value at construction.
        /// </summary>
        private bool IsNetworkAttackBlockerAvailable => _protectionComponentInfoProvider.IsAvailable(ProtectionComponentType.NetworkAttackBlocker);

        private bool IsFirewallAvailable => _protectionComponentInfoProvider.IsAvailable(ProtectionComponentType.Firewall);

        /// <summary>
        /// A property change on any of the three view settings queues an extra Update through
        /// InUiAsync at Background priority, so filter changes show without waiting for the next
        /// tick.
        /// </summary>
        private void OnViewSettingsChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            InUiAsync(Update, DispatcherPriority.Background);
        }
    }
}
