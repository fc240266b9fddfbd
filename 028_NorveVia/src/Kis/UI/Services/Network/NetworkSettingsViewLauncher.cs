/*
 * Opens the network-related settings screens and the proxy credentials dialog, either as separate
 * windows through a WindowLauncher or as pages inside the main window through
 * NavigationInMainWindow. Editors that work on a caller's settings object get their view model
 * from the Unity container with a DependencyOverride, so the view model is built around that exact
 * settings instance rather than one the container would resolve on its own. Views that need no
 * settings are opened by type alone. Both launchers are held as Lazy values, so neither is created
 * until the first Show call that reads it.
 */
using System;
using NorveVia.Kis.UI.NetworkMonitor.View;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Settings.UserControls;
using NorveVia.Kis.UI.Settings.View.Network;
using NorveVia.Kis.UI.Settings.ViewModel.Network;
using NorveVia.Kis.UI.Settings.ViewModel.Network.IncompatibleWebsiteList;
using NorveVia.Platform.NativeInterop.Eka.Network.TrafficAnalysis.MitmIncompatibleHosts;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.UI.Settings.View.Network;
using NorveVia.Platform.UI.Settings.View.Protection.NetAttackBlocker;
using NorveVia.Platform.UI.Settings.ViewModel.Network;
using NorveVia.Platform.UI.Settings.ViewModel.Protection.NetAttackBlocker;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Platform.Services.Proxy;
using NorveVia.UI.Platform.Services.ViewNavigation;
using NorveVia.UI.Platform.Views.Proxy.View;
using NorveVia.UI.Platform.Views.Proxy.ViewModel;
using DnsSettings = NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.Protocollers.Dns.Settings;
using KscSettingsCompatibility = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using TrafficMonitorSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.TrafficMonitorSettings;

namespace NorveVia.Kis.UI.Services.Network
{
    /// <summary>
    /// Implements both the network settings launcher and the proxy credentials launcher with one
    /// set of dependencies.
    /// </summary>
    public sealed class NetworkSettingsViewLauncher : INetworkSettingsViewLauncher, IProxyCredentialsViewLauncher
    {
        private readonly IUnityContainer _container;
        /// <summary>
        /// The Lazy wrappers defer creating the window launcher and the main-window navigation
        /// until .Value is first read in a Show method, and the constructor only checks that the
        /// wrappers themselves are not null.
        /// </summary>
        private readonly Lazy<WindowLauncher> _windowLauncher;
        private readonly Lazy<NavigationInMainWindow> _navigationInMainWindow;

        public NetworkSettingsViewLauncher(
            Lazy<WindowLauncher> windowLauncher,
            Lazy<NavigationInMainWindow> navigationInMainWindow,
            IUnityContainer container)
        {
            Guard.ArgumentIsNotNull(windowLauncher);
            Guard.ArgumentIsNotNull(navigationInMainWindow);
            Guard.ArgumentIsNotNull(container);

            _windowLauncher = windowLauncher;
            _navigationInMainWindow = navigationInMainWindow;
            _container = container;
        }

        public void ShowNetworkMonitor()
        {
            _windowLauncher.Value.ShowWindow<NetworkMonitorWindow>();
        }

        public void ShowDnsOverHttpsServersList(
            ICommitableConfigurableValue<DnsSettings> settings)
        {
            Guard.ArgumentIsNotNull(settings);

            // The override hands the caller's committable settings value to the view model's
            // constructor parameter of that type, instead of letting the container resolve one.
            var viewModel = _container.Resolve<DnsOverHttpsServersViewModel>(
                new DependencyOverride<ICommitableConfigurableValue<DnsSettings>>(settings)
            );

            // The view model is resolved eagerly, before the window is requested, and the factory
            // lambda only returns that already built instance.
            _windowLauncher.Value.ShowWindow<DnsOverHttpsServersWindow, DnsOverHttpsServersViewModel>(() => viewModel);
        }

        public void ShowNetworkSpecialWebsitesList()
        {
            _windowLauncher.Value.ShowWindow<SslExcludesWindow>();
        }

        public void ShowNetworkMonitoredPorts(
            ICommitableConfigurableValue<TrafficMonitorSettings.Settings> settings)
        {
            Guard.ArgumentIsNotNull(settings);

            // This uses the same pattern as the DNS list with the traffic monitor settings, and
            // the ports, applications, domain and root CA editors below repeat it with their own
            // view model and window types.
            var viewModel = _container.Resolve<MonitoredPortsViewModel>(
                new DependencyOverride<ICommitableConfigurableValue<TrafficMonitorSettings.Settings>>(settings)
            );

            _windowLauncher.Value.ShowWindow<MonitoredPortsWindow, MonitoredPortsViewModel>(() => viewModel);
        }

        public void ShowNetworkMonitoredApplications(
            ICommitableConfigurableValue<TrafficMonitorSettings.Settings> settings)
        {
            Guard.ArgumentIsNotNull(settings);

            var viewModel = _container.Resolve<MonitoredApplicationsViewModel>(
                new DependencyOverride<ICommitableConfigurableValue<TrafficMonitorSettings.Settings>>(settings)
            );

            _windowLauncher.Value.ShowWindow<MonitoredApplicationsWindow, MonitoredApplicationsViewModel>(() => viewModel);
        }

        public void ShowNetworkDomainExcludes(ICommitableConfigurableValue<TrafficMonitorSettings.Settings> settings)
        {
            Guard.ArgumentIsNotNull(settings);

            var viewModel = _container.Resolve<DomainExcludesViewModel>(
                new DependencyOverride<ICommitableConfigurableValue<TrafficMonitorSettings.Settings>>(settings)
            );

            _windowLauncher.Value.ShowWindow<DomainExcludesWindow, DomainExcludesViewModel>(() => viewModel);
        }

        public void ShowCustomRootCaExcludes(ICommitableConfigurableValue<TrafficMonitorSettings.Settings> settings)
        {
            Guard.ArgumentIsNotNull(settings);

            var viewModel = _container.Resolve<CustomRootCaExcludesViewModel>(new DependencyOverride<ICommitableConfigurableValue<TrafficMonitorSettings.Settings>>(settings));

            _windowLauncher.Value.ShowWindow<CustomRootCaWindow, CustomRootCaExcludesViewModel>(() => viewModel);
        }

        public void ShowNetworkAttackBlockerSettings()
        {
            _navigationInMainWindow.Value.ShowInMainWindow<NetAttackBlockerSettingsPage>();
        }

        public void ShowNetworkAttackBlockerExclusionsSettings(
            ICommitableConfigurableValue<KscSettingsCompatibility.NetworkThreatProtection.Settings> settings,
            Kis.UI.Settings.IDefferedChangesViewModel defferedChangesViewModel)
        {
            Guard.ArgumentIsNotNull(settings);

            // The container is passed so the page's view model can be resolved with the settings
            // override. ConfirmationSettingsControl builds the navigation parameter from the
            // deferred-changes view model.
            _navigationInMainWindow.Value.ShowInMainWindow<NetAttackBlockerExclusionsPage,
                NetAttackBlockerExclusionsViewModel>(
                _container,
                ConfirmationSettingsControl.CreateNavigationParameter(defferedChangesViewModel),
                new DependencyOverride<ICommitableConfigurableValue<KscSettingsCompatibility.NetworkThreatProtection.Settings>>(settings));
        }


        public void ShowMitmWebsiteIncompatibleList()
        {
            _windowLauncher.Value.ShowWindow<IncompatibleWebsitesListWindow>();
        }

        public void ShowCredentialsDialog(ProxyCredentialsRequest proxyCredentialsRequest)
        {
            Guard.ArgumentIsNotNull(proxyCredentialsRequest);
            // This view model is created directly with the request rather than through the
            // container. It is built inside the factory, so construction happens only when the
            // launcher invokes that factory.
            _windowLauncher.Value.ShowWindow<ProxyAuthorizationView,
                ProxyAuthorizationViewModel>(() => new ProxyAuthorizationViewModel(proxyCredentialsRequest));
        }
    }
}
