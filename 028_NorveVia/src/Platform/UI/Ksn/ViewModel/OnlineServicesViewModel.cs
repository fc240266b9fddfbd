/*
 * Exposes cloud statistics and the connection state from a KsnInfoProvider to a Prism navigation
 * view. Every visible property reads the provider on each get, so nothing is cached and change
 * notifications alone keep bindings current. Navigating to the view subscribes the provider's
 * events and refreshes all bindings, and navigating away unsubscribes. The private handlers
 * re-raise the properties that each kind of change affects.
 */
using System;
using NorveVia.Kis.UI.Services.Ksn;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.Ksn;
using NorveVia.Platform.UI.Ksn.Enums;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Core.Events;
using Prism.Regions;

namespace NorveVia.Platform.UI.Ksn.ViewModel
{
    public class OnlineServicesViewModel : BaseViewModel, INavigationAware
    {
        #region Commands

        public ICommand ShowKsnAgreementAction
        {
            get;
        }

        public ICommand ShowLicenseManager
        {
            get;
        }

        public ICommand LearnMoreCommand
        {
            get;
        }

        public ICommand GoToKsnInfoCommand
        {
            get;
        }

        #endregion

        #region Visual properties

        /// <summary>
        /// Takes the local-time stamp and clamps it to the present. For example, a stamp two
        /// minutes ahead of the local clock shows the current time instead.
        /// </summary>
        public DateTime ResponseTimestamp
        {
            get
            {
                var currentTime = DateTime.Now;
                var timeStamp = CloudInfo.ResponseTimestamp.ToLocalTimeSafe();
                return timeStamp <= currentTime
                    ? timeStamp
                    : currentTime;
            }
        }

        public ulong ProtectedUsers => CloudInfo.ProtectedUsers;

        public ulong BlockedThreats => CloudInfo.BlockedThreats;

        public ulong SafeThreatsCount => CloudInfo.WhiteApplications;

        public ulong MalwareThreatsCount => CloudInfo.MalwareApplications;

        public ulong PendingThreatsCount => CloudInfo.TotalFiles;

        /// <summary>
        /// These three values are fractions between 0 and 1, not percentages multiplied by 100.
        /// </summary>
        public double SafeThreatsPercent => GetThreatsPersentage(SafeThreatsCount);

        public double MalwareThreatsPercent => GetThreatsPersentage(MalwareThreatsCount);

        public double PendingThreatsPercent => GetThreatsPersentage(PendingThreatsCount);

        /// <summary>
        /// Only KsnState.OfflineDueToInternetConnection counts as Disconnected. The other offline reasons and Connecting
        /// all report Connected.
        /// </summary>
        public ConnectionStatus ConnectionStatus => _ksnInfoProvider.KsnState == KsnState.OfflineDueToInternetConnection
            ? ConnectionStatus.Disconnected
            : ConnectionStatus.Connected;

        public KsnState KsnState => _ksnInfoProvider.KsnState;

        /// <summary>
        /// True in every state except Connecting, including the offline states.
        /// </summary>
        public bool IsStatusConnected => !IsStatusConnecting;

        public bool IsStatusOfflineDueToAgreement => KsnState == KsnState.OfflineDueToAgreement;

        public bool IsStatusOfflineDueToLicense => KsnState == KsnState.OfflineDueToLicense;

        public bool IsStatusOfflineDueToInternetConnection => KsnState == KsnState.OfflineDueToInternetConnection;

        public bool IsStatusConnecting => KsnState == KsnState.Connecting;

        /// <summary>
        /// Requires both the provider's flag and the Online state, so it is false while offline
        /// even when the flag is set.
        /// </summary>
        public bool IsHipsRequestsFiltered => _ksnInfoProvider.IsHipsRequestsFiltered && KsnState == KsnState.Online;

        #endregion

        #region Event handlers

        /// <summary>
        /// Subscribing before raising every property means a change that arrives after the refresh
        /// still reaches the bindings. The refresh itself covers anything that changed while
        /// unsubscribed.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            _ksnInfoProvider.SubscribeKsnEvents();
            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Returning true lets Prism reuse this instance for every navigation to the view instead
        /// of creating a new one.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            _ksnInfoProvider.UnsubscribeKsnEvents();
        }

        #endregion

        private readonly KsnInfoProvider _ksnInfoProvider;

        public CloudInfoStatistics CloudInfo => _ksnInfoProvider.CloudInformation;

        /// <summary>
        /// Divides by the sum of the three counts. For example, safe 30, malware 10 and pending 60
        /// give 0.3 for safe. A zero total returns 0 instead of the NaN that 0/0 would give.
        /// </summary>
        private double GetThreatsPersentage(ulong threats)
        {
            var total = SafeThreatsCount + MalwareThreatsCount + PendingThreatsCount;
            return total > 0
                ? (double)threats / total
                : 0;
        }

        #region Event handlers

        private void KsnInfoProviderOnCloudInformationChanged(object sender,
            DataEventArgs<CloudInfoStatistics> dataEventArgs)
        {
            // The event payload is ignored because each property re-reads CloudInfo. The
            // percentages are raised too because they depend on all three counts.
            RaisePropertyChanged(nameof(SafeThreatsCount));
            RaisePropertyChanged(nameof(MalwareThreatsCount));
            RaisePropertyChanged(nameof(PendingThreatsCount));
            RaisePropertyChanged(nameof(SafeThreatsPercent));
            RaisePropertyChanged(nameof(MalwareThreatsPercent));
            RaisePropertyChanged(nameof(PendingThreatsPercent));
            RaisePropertyChanged(nameof(ResponseTimestamp));
            RaisePropertyChanged(nameof(ProtectedUsers));
            RaisePropertyChanged(nameof(BlockedThreats));
        }

        private void OnKsnStateChanged(object sender, DataEventArgs<KsnState> dataEventArgs)
        {
            // These notifications go through InUiAsync, whereas the other two handlers raise
            // directly on the calling thread.
            InUiAsync(() =>
            {
                RaisePropertyChanged(nameof(KsnState));
                RaisePropertyChanged(nameof(IsStatusConnecting));
                RaisePropertyChanged(nameof(IsStatusOfflineDueToInternetConnection));
                RaisePropertyChanged(nameof(IsStatusOfflineDueToLicense));
                RaisePropertyChanged(nameof(IsStatusOfflineDueToAgreement));
                RaisePropertyChanged(nameof(IsStatusConnected));
                RaisePropertyChanged(nameof(ConnectionStatus));
                // Raised here as well because this property depends on KsnState, not only on the
                // provider's flag.
                RaisePropertyChanged(nameof(IsHipsRequestsFiltered));
            });
        }

        private void OnKsnStatDataChanged(object sender, DataEventArgs<bool> e)
        {
            RaisePropertyChanged(nameof(IsHipsRequestsFiltered));
        }

        #endregion
    }
}
