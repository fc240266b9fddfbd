/*
 * Lists the open ports of running applications, refreshed once a second while the page is active
 * and immediately whenever the view settings change. Each refresh reads per-application statistics
 * from the network activity service and turns every opened port into a ConnectionViewModel. The
 * process and application view models come from memoized factories keyed by the process unique id
 * and the application id. The list is then filtered by the view settings, cleared of duplicates
 * and merged into OpenedPorts with the nested comparer. Three commands open the firewall rules for
 * the selected port's application, open all packet rules, or create a rule for the selected port.
 * The two per-port commands require exactly one selected port whose application is supported by
 * HIPS.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.ApplicationControl.ViewModel;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationActivity;
using NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationManager;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ApplicationControl;
using NorveVia.Kis.UI.Services.Factory;
using NorveVia.Kis.UI.NetworkMonitor.View.Pages;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
using NorveVia.UI.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Timers;
using NorveVia.Kis.UI.NetworkMonitor.Service;
using NorveVia.Kis.UI.Services.CommandProvider;

namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
    /// <summary>
    /// View model for <see cref="NetworkActivityOpenPortsPage"/>
    /// </summary>
    public sealed class NetworkActivityOpenPortsViewModel : BaseViewModel, IActivationAware
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("ApplicationControl");
        public ObservableCollection<ConnectionViewModel> OpenedPorts { get; } = new();
        private ObservableCollection<object> _selectedPorts = new();
        private readonly NetworkActivityService _networkActivityService;
        private readonly ITimer _updateTimer;
        private readonly System.Func<ulong, ProcessInfoViewModel> _createProcessInfo;
        private readonly System.Func<ulong, ApplicationInfoViewModel> _createApplicationInformation;
        private readonly ConnectionViewModelFactory _connectionViewModelFactory;
        private readonly IApplicationControlSessionFactory _applicationControlSessionFactory;
        private readonly NetworkMonitorCommandProvider _commandProvider;

        /// <summary>
        /// Creates <see cref="NetworkActivityOpenPortsViewModel" />
        /// </summary>
        /// <param name="viewSettings">View settings.</param>
        /// <param name="networkActivityService">Service to provide networkActivity.</param>
        public NetworkActivityOpenPortsViewModel(
            NetworkActivityOpenPortsViewSettings viewSettings,
            NetworkActivityService networkActivityService,
            ProcessInfoViewModelFactory processInfoViewModelFactory,
            ApplicationInfoViewModelFactory applicationInfoViewModelFactory,
            ConnectionViewModelFactory connectionViewModelFactory,
            IApplicationControlSessionFactory applicationControlSessionFactory,
            Services.ApplicationControl.IApplicationControlViewLauncher viewNavigator,
            NetworkMonitorCommandProvider commandProvider)
        {
            Guard.ArgumentIsNotNull(viewSettings);
            Guard.ArgumentIsNotNull(networkActivityService);
            Guard.ArgumentIsNotNull(processInfoViewModelFactory);
            Guard.ArgumentIsNotNull(applicationInfoViewModelFactory);
            Guard.ArgumentIsNotNull(connectionViewModelFactory);
            Guard.ArgumentIsNotNull(applicationControlSessionFactory);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(commandProvider);

            _networkActivityService = networkActivityService;

            ViewSettings = viewSettings;
            // Any change to the settings rebuilds the list at once, so a filter change does not
            // wait for the next timer tick.
            ViewSettings.PropertyChanged += (o, e) => UpdatePortList();

            // Both factories are wrapped with FuncMemoizer.Memoize, keyed by process unique id and
            // application id. The comparer used when syncing checks Process with Equals, so
            // reusing view models for the same key affects whether a port is kept or replaced.
            _createProcessInfo = FuncMemoizer.Memoize<ulong, ProcessInfoViewModel>(processInfoViewModelFactory.CreateProcessInfo);
            _createApplicationInformation = FuncMemoizer.Memoize<ulong, ApplicationInfoViewModel>(applicationInfoViewModelFactory.CreateApplicationInfoViewModel);
            _connectionViewModelFactory = connectionViewModelFactory;

            // Fires every second at background priority, but only between Activate and Deactivate.
            _updateTimer = TimerFactory.CreateOnUi(UpdatePortList, System.TimeSpan.FromSeconds(1), System.Windows.Threading.DispatcherPriority.Background);
            _applicationControlSessionFactory = applicationControlSessionFactory;
            _commandProvider = commandProvider;

            InitializeCommands(viewNavigator, _commandProvider);

            // Fills the list once so the page has content before the first activation.
            UpdatePortList();
        }

        /// <summary>
        /// Activates this instance.
        /// </summary>
        public void Activate()
        {
            _updateTimer.Start();
        }

        /// <summary>
        /// Deactivates this instance.
        /// </summary>
        public void Deactivate()
        {
            _updateTimer.Stop();
        }

        /// <summary>
        /// Ports selected in view.
        /// </summary>
        /// <remarks>
        /// Type of collection item is <see cref="ConnectionViewModel"/>.
        /// </remarks>
        public ObservableCollection<object> SelectedPorts
        {
            get => _selectedPorts;
            set
            {
                _selectedPorts = value;
                RaisePropertyChanged(nameof(SelectedPorts));
            }
        }

        /// <summary>
        /// Settings of the view.
        /// </summary>
        public NetworkActivityOpenPortsViewSettings ViewSettings { get; private set; }

        /// <summary>
        /// Command to show firewall rules for selected application
        /// </summary>
        public ICommand ShowApplicationNetworkRulesCommand { get; private set; }

        /// <summary>
        /// Command to show all firewall rules
        /// </summary>
        public ICommand ShowAllNetworkRulesCommand { get; private set; }

        /// <summary>
        /// Command to create a firewall rule for selected application
        /// </summary>
        public ICommand CreateApplicationNetworkRuleCommand { get; private set; }

        private void InitializeCommands(Services.ApplicationControl.IApplicationControlViewLauncher viewNavigator, NetworkMonitorCommandProvider commandProvider)
        {
            // Although the action reads only the first selected item, its can-execute condition
            // allows exactly one selection, and that port's application must be supported by HIPS.
            ShowApplicationNetworkRulesCommand = commandProvider.CreateRelayRuleCommand(() =>
            {
                var connection = SelectedPorts.Cast<ConnectionViewModel>().FirstOrDefault();
                if (connection is null)
                    return;

                // The id is read on the calling thread before the lookup is started on a task. A
                // failed TryShowFirewallApplicationRules is only traced and is not reported to the
                // user.
                var id = connection.Application.Id;
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    Trace.TraceWarning($"Try show firewall rules for {connection} id {id}");
                    if (!viewNavigator.TryShowFirewallApplicationRules(id))
                    {
                        Trace.TraceWarning($"Can't show firewall rules for {connection} id {id}");
                    }
                });
            }, () => SelectedPorts != null
                     && SelectedPorts.Count == 1
                     && SelectedPorts.Cast<ConnectionViewModel>().First().Application.IsSupportedByHips);
            CreateApplicationNetworkRuleCommand = commandProvider.CreateRelayRuleCommand(() =>
            {
                var connection = SelectedPorts.Cast<ConnectionViewModel>().FirstOrDefault();
                if (connection is null)
                    return;

                // Editing a rule uses its own isolated application-control session, created with a
                // DummyCallback.
                var session =
                    _applicationControlSessionFactory.CreateIsolatedSession(new DummyCallback());

                Trace.TraceWarning($"Create firewall rule for {connection}");
                viewNavigator.ShowEditApplicationNetworkRule(session, connection);
            }, () => SelectedPorts != null
                     && SelectedPorts.Count == 1
                     && SelectedPorts.Cast<ConnectionViewModel>().First().Application.IsSupportedByHips);
            // Has no can-execute condition, so it is available whatever the selection.
            ShowAllNetworkRulesCommand = commandProvider.CreateRuleCommand(viewNavigator.ShowFirewallPaсketRules);
        }

        private void UpdatePortList()
        {
            // Keeps the current selection instance so it can be assigned back after the merge.
            // That assignment raises PropertyChanged for SelectedPorts, which lets the view
            // re-read the selection after OpenedPorts has changed.
            ObservableCollection<object> selectedCollection = SelectedPorts;

            // Distinct uses the same comparer as the sync, so two entries with equal Connection
            // and Process appear only once.
            var newOpenPorts = GetOpenedPorts().Distinct(new ConnectionViewModelEqualityComparer()).ToList();
            Trace.TraceInformation($"Visible OpenPorts update - {newOpenPorts.Count}");

            OpenedPorts.UnorderedSyncWith(newOpenPorts, new ConnectionViewModelEqualityComparer());

            SelectedPorts = selectedCollection;

        }

        /// <summary>
        /// Gets a list of networkActivity ports
        /// </summary>
        private IEnumerable<ConnectionViewModel> GetOpenedPorts()
        {
            // A deferred query. Nothing is fetched until it is enumerated, first by the trace
            // below and then by the caller.
            IEnumerable<ConnectionViewModel> openedPorts =
                _networkActivityService.GetAppStatisticsList()
                    .SelectMany(GetOpenedPorts);

            Trace.TraceInformation("OpenPorts received:\n" + string.Join<ConnectionViewModel>('\n', openedPorts));

            // Filtering happens last, after every port has been turned into a view model, because
            // IsConnectionVisible works on the Connection each view model carries.
            return openedPorts.Where(port => ViewSettings.IsConnectionVisible(port.Connection));
        }

        private IEnumerable<ConnectionViewModel> GetOpenedPorts(global::NorveVia.Platform.NativeInterop.Structs.AppStatistics appStatistics)
        {
            // All ports of one statistics entry share the process info for its UniquePID. The
            // application info is looked up through that process info's AppId, so both go through
            // the memoized factories.
            return appStatistics.OpenedPorts
                .Select(connection => _connectionViewModelFactory.CreateConnectionViewModel(
                    connection,
                    _createProcessInfo(appStatistics.UniquePID),
                    _createApplicationInformation(_createProcessInfo(appStatistics.UniquePID).AppId)));
        }

        private class ConnectionViewModelEqualityComparer : IEqualityComparer<ConnectionViewModel>
        {
            public bool Equals(ConnectionViewModel x, ConnectionViewModel y)
            {
                // Ports match only when both the connection and the owning process are equal, so
                // the same connection seen under another process remains a separate row.
                return x.Connection.Equals(y.Connection) && x.Process.Equals(y.Process);
            }

            /// <summary>
            /// Combines the process unique id hash with the connection hash by XOR. For example,
            /// hashes 6 and 3 give 6 ^ 3 = 5.
            /// </summary>
            public int GetHashCode(ConnectionViewModel connectionViewModel) => connectionViewModel.Process.UniqueProcessId.GetHashCode() ^ connectionViewModel.Connection.GetHashCode();
        }
    }
}
