/*
 * Shows the hosts currently banned by the network attack blocker and lets the user lift bans for
 * the selected hosts or for all of them. The list is filled once at construction with the service
 * cache cleared, then refreshed every five seconds by a timer that runs only between Activate and
 * Deactivate. Each refresh builds fresh BlockedComputer items and merges them into the bound
 * collection, using the nested comparer to decide which items count as the same. After every
 * change to the collection, the unblock-all command re-evaluates whether it can run.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Net;
using System.Windows.Input;
using NorveVia.Kis.UI.NetworkMonitor.Service;
using NorveVia.Kis.UI.NetworkMonitor.View.Pages;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Timers;

namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
    /// <summary>
    /// view model for <see cref="FirewallBlockedComputersPage"/>
    /// </summary>
    public sealed class BlockedComputersPageViewModel : BaseViewModel, IActivationAware
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("NetworkAttackBlocker");
        private readonly BannedHostsServiceWithThrottling _bannedHosts;
        private readonly BlockedComputerEqualityComparer _blockedComputerComparer = new BlockedComputerEqualityComparer();
        private DelegateCommand _unblockAllComputers;
        private DelegateCommand _unblockComputer;
        private readonly ITimer _updateStatisticsTimer;

        private ObservableCollection<object> _selectedComputers = new ObservableCollection<object>();

        /// <summary>
        /// Initializes a new instance of the <see cref="BlockedComputersPageViewModel"/> class.
        /// </summary>
        public BlockedComputersPageViewModel(
            BannedHostsServiceWithThrottling bannedHosts,
            IViewNavigator viewNavigator)
        {

            Guard.ArgumentIsNotNull(bannedHosts);
            Guard.ArgumentIsNotNull(viewNavigator);

            _bannedHosts = bannedHosts;

            BlockedComputers = new ObservableCollection<BlockedComputer>();

            InitializeCommands(viewNavigator);
            UpdateStatistics(withClearCache: true);
            // The timer is only created here. Polling starts in Activate, so a page that is never
            // activated gets just the single load from the previous line.
            _updateStatisticsTimer = TimerFactory.CreateOnUi(UpdateStatistics, System.TimeSpan.FromSeconds(5), System.Windows.Threading.DispatcherPriority.Background);
        }

        /// <summary>
        /// Collection of blocked computers.
        /// </summary>
        public ObservableCollection<BlockedComputer> BlockedComputers { get; private set; }

        /// <summary>
        /// Computers selected in view.
        /// </summary>
        /// <remarks>
        ///  Type of collection item is <see cref="BlockedComputer"/>
        /// </remarks>
        public ObservableCollection<object> SelectedComputers
        {
            get { return _selectedComputers; }
            set
            {
                _selectedComputers = value;
                RaisePropertyChanged(nameof(SelectedComputers));
                // The view can replace the whole selection collection, so the unblock command must
                // re-check its can-execute condition against the new instance.
                _unblockComputer.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Command, which can be invoked to unblock selected computers.
        /// </summary>
        public ICommand UnblockComputer
        {
            get { return _unblockComputer; }
        }

        /// <summary>
        /// Command, which can be invoked to unblock all computers.
        /// </summary>
        public ICommand UnblockAllComputers
        {
            get { return _unblockAllComputers; }
        }

        /// <summary>
        /// Command show Netowrk attack blocker settings
        /// </summary>
        public ICommand NavigateToNetworkAttackBlockerSettingsCommand { get; private set; }

        /// <summary>
        /// Activates this instance.
        /// </summary>
        public void Activate()
        {
            _updateStatisticsTimer.Start();
        }

        /// <summary>
        /// Deactivates this instance.
        /// </summary>
        public void Deactivate()
        {
            _updateStatisticsTimer.Stop();
        }

        private void InitializeCommands(IViewNavigator viewNavigator)
        {
            // ToList takes a snapshot, so Unblock works on a fixed list even if the selection
            // changes while items are removed. Cast throws if the view puts anything other than
            // BlockedComputer into the selection.
            _unblockComputer = new DelegateCommand(() => Unblock(SelectedComputers.Cast<BlockedComputer>().ToList()),
                () => SelectedComputers != null && SelectedComputers.Count != 0);
            // Can run only while at least one computer is listed. Every method that changes
            // BlockedComputers raises CanExecuteChanged on this command so the button stays in
            // step.
            _unblockAllComputers = new DelegateCommand(() => UnblockAll(),
                () => BlockedComputers.Count != 0);
            NavigateToNetworkAttackBlockerSettingsCommand = new DelegateCommand(viewNavigator.ShowNetworkAttackBlockerSettings);
        }

        private void Unblock(List<BlockedComputer> selectedComputers)
        {
            Trace.TraceInformation($"Unban hosts with ip addresses: {DumpIpAddresses(selectedComputers)}");

            foreach (BlockedComputer computer in selectedComputers)
            {
                // Hosts are unbanned one call at a time, each wrapped as an IPAddress option.
                _bannedHosts.UnbanHost(Option.Some<IPAddress>(computer.IpAddress));
            }
            // Removes the unbanned entries locally, so they disappear at once instead of waiting
            // up to five seconds for the next timer refresh.
            BlockedComputers.RemoveAll(selectedComputers.Contains);
            _unblockAllComputers.RaiseCanExecuteChanged();
        }

        private string DumpIpAddresses(List<BlockedComputer> computers)
        {
            return string.Join(", ", computers.Select(c => c.IpAddress.ToString()));
        }
        private void UnblockAll()
        {
            Trace.TraceInformation("Unban all blocked hosts");
            _bannedHosts.UnbanAll();
            BlockedComputers.Clear();
            _unblockAllComputers.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Parameterless overload that the timer can call. Periodic refreshes never clear the
        /// service cache.
        /// </summary>
        private void UpdateStatistics()
        {
            UpdateStatistics(withClearCache: false);
        }

        private void UpdateStatistics(bool withClearCache)
        {
            Trace.TraceInformation($"Update statistics. {nameof(withClearCache)} = {withClearCache}");

            // The collection is merged in place rather than replaced, so the view keeps its bound
            // instance.
            BlockedComputers.UnorderedSyncWith(
                _bannedHosts.GetBannedHosts(withClearCache)
                    .Select(idsBannedHost => new BlockedComputer(idsBannedHost))
                    .ToList(),
                _blockedComputerComparer);
            // The sync can empty or fill the list, which changes whether unblock-all is available.
            _unblockAllComputers.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Comapares <see cref="BlockedComputer"/> by Ip address and time when blocking started
        /// </summary>
        private class BlockedComputerEqualityComparer : IEqualityComparer<BlockedComputer>
        {
            public bool Equals(BlockedComputer x, BlockedComputer y)
            {
                // Two entries match only when both the IP and the block start time agree. A host
                // that is unbanned and banned again therefore counts as a new entry.
                return x.IpAddress.Equals(y.IpAddress) && x.TimeWhenBlockingStarted.Equals(y.TimeWhenBlockingStarted);
            }

            /// <summary>
            /// Multiplication binds tighter than XOR. For an IP hash of 2 and a time hash of 5, the
            /// result is (2 * 397) ^ 5 = 794 ^ 5 = 799.
            /// </summary>
            public int GetHashCode(BlockedComputer blockedComputer) => blockedComputer.IpAddress.GetHashCode() * 397 ^ blockedComputer.TimeWhenBlockingStarted.GetHashCode();
        }
    }
}
