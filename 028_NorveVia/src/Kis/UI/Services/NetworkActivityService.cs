/*
 * Tracks whether the firewall task is running and whether it blocks all traffic, and serves
 * per-application traffic statistics to a network activity view. The constructor subscribes to the
 * firewall and product state events and then reads the state once. Each event re-runs
 * UpdateFirewallState, whose private setters raise StateChangedEvent, carrying the property name,
 * only when a value actually changes. BlockAllTraffic and UnblockAllTraffic only write the
 * firewall working mode through the facade settings; the two flags change solely through
 * UpdateFirewallState. Statistics are queried from the task manager only while the running flag is
 * set.
 */
namespace NorveVia.Kis.UI.Services
{
    using System.Collections.Generic;
    using NorveVia.Kis.UI.Services.Settings;
    using NorveVia.Platform.NativeInterop;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ProductStates;
    using NorveVia.Platform.NativeInterop.Enums.TaskManager;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.Platform.UI.Shell.Services;
    using NorveVia.UI.Core.Events;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Platform.Services;
    using NorveVia.UI.Platform.Services.Settings;
    using NorveVia.UI.Platform.Services.ViewNavigation;
    using static NorveVia.Platform.NativeInterop.Eka.ProductPlatform.HipsFacade.FirewallWorkingMode;
    using static NorveVia.Platform.NativeInterop.ProfileName;

    /// <summary>
    /// Network Activity service
    /// </summary>
    public sealed class NetworkActivityService
    {
        /// <summary>
        /// Returned while the firewall is stopped, so callers get an empty list instead of null.
        /// Because it is an array, Add or Remove on it throws instead of changing shared state.
        /// </summary>
        private static readonly IList<AppStatistics> EmptyAppStatisticsList = new AppStatistics[0];
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("NetworkMonitor");
        /// <summary>
        /// These fields are written only through the private property setters, so every change
        /// raises StateChangedEvent.
        /// </summary>
        private bool _isFirewallRunning;
        private bool _isAllTrafficBlocked;
        private readonly ProductEvents _productEvents;
        private readonly IPlatformSettingsManager _settingsManager;
        private readonly IProductStateReader _productState;
        private readonly ITaskManager _taskManager;
        private readonly ProtectionComponents.ProtectionComponentInfoProvider _protectionComponentInfoProvider;

        /// <summary>
        /// Starts with an empty handler, so the setters can raise it without a null check.
        /// </summary>
        public event DataEventHandler<string> StateChangedEvent = (a, b) => { };

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkActivityService" /> class.
        /// </summary>
        /// <param name="productEvents">Provides access to the product process events.</param>
        /// <param name="productState"></param>
        /// <param name="taskManager"></param>
        public NetworkActivityService(
            ProductEvents productEvents,
            IProductStateReader productState,
            IPlatformSettingsManager settingsManager,
            ITaskManager taskManager,
            ProtectionComponents.ProtectionComponentInfoProvider protectionComponentInfoProvider)
        {
            Guard.ArgumentIsNotNull(productEvents, nameof(productEvents));
            Guard.ArgumentIsNotNull(productState, nameof(productState));
            Guard.ArgumentIsNotNull(settingsManager, nameof(settingsManager));
            Guard.ArgumentIsNotNull(taskManager, nameof(taskManager));
            Guard.ArgumentIsNotNull(protectionComponentInfoProvider, nameof(protectionComponentInfoProvider));

            _productEvents = productEvents;
            _productState = productState;
            _taskManager = taskManager;
            _protectionComponentInfoProvider = protectionComponentInfoProvider;
            _settingsManager = settingsManager;

            // Both events lead to the same full re-read of the state, and their arguments are
            // ignored.
            _productEvents.FirewallStateChanged += (o, e) => UpdateFirewallState();
            _productEvents.ProductStateChanged += (o, e) => UpdateFirewallState();

            // Reads the state once so both flags are correct before any event arrives. Nothing
            // outside can have subscribed to StateChangedEvent yet, so a change raised here
            // reaches only the empty default handler.
            UpdateFirewallState();
        }

        /// <summary>
        /// Gets a value indicating whether product firewall is running.
        /// </summary>
        public bool IsFirewallRunning
        {
            get => _isFirewallRunning;
            private set
            {
                // Repeated events that leave the state unchanged raise no notification.
                if (_isFirewallRunning != value)
                {
                    _isFirewallRunning = value;

                    StateChangedEvent(this, new DataEventArgs<string>(nameof(IsFirewallRunning)));
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether product firewall is blocking all trafiic.
        /// </summary>
        public bool IsAllTrafficBlocked
        {
            get => _isAllTrafficBlocked;
            private set
            {
                if (_isAllTrafficBlocked != value)
                {
                    _isAllTrafficBlocked = value;

                    StateChangedEvent(this, new DataEventArgs<string>(nameof(IsAllTrafficBlocked)));
                }
            }
        }

        public void BlockAllTraffic()
        {
            ApplicationControlFacadeSettings applicationControlSettings = _settingsManager.ApplicationControlSettingsOverFacade;
            // Only the firewall working mode is written here. IsAllTrafficBlocked changes only
            // when UpdateFirewallState later reads the FirewallBlockAll product state.
            applicationControlSettings.Apply(s => s.FirewallWorkingMode = FirewallWorkingMode.BlockAll);
        }

        public void UnblockAllTraffic()
        {
            ApplicationControlFacadeSettings applicationControlSettings = _settingsManager.ApplicationControlSettingsOverFacade;
            // Always switches to UseOnlyNonPacketRules. It does not restore whatever mode was set
            // before BlockAllTraffic.
            applicationControlSettings.Apply(s => s.FirewallWorkingMode = UseOnlyNonPacketRules);
        }

        /// <summary>
        /// Gets the application statistics.
        /// </summary>
        /// <returns>Application statistics</returns>
        public IList<AppStatistics> GetAppStatisticsList()
        {
            // Uses the cached flag, not the live task state, so the answer follows the last
            // UpdateFirewallState call.
            return _isFirewallRunning
                ? _taskManager.GetTaskInfo<HIPSStatisticsEx>(Firewall).AppStatistics
                : EmptyAppStatisticsList;
        }

        /// <summary>
        /// Gets the application statistics, with the current transfer rates: the sums of the
        /// average speeds of the connections that the activity view settings show.
        /// </summary>
        /// <returns>Application statistics</returns>
        public IList<AppStatistics> GetAppStatisticsList(
            NorveVia.Kis.UI.NetworkMonitor.ViewModel.NetworkActivityViewSettings viewSettings,
            out ulong bytesPerSecondReceived,
            out ulong bytesPerSecondSent)
        {
            Guard.ArgumentIsNotNull(viewSettings, nameof(viewSettings));

            var appStatisticsList = GetAppStatisticsList();
            // The out values start at zero, so they stay 0 when the list is empty or the firewall
            // is stopped.
            bytesPerSecondReceived = 0;
            bytesPerSecondSent = 0;

            foreach (var appStatistics in appStatisticsList)
            {
                foreach (var fwConnection in appStatistics.Connections)
                {
                    // Each raw connection is wrapped in the view's Connection model so the view's
                    // own visibility filter decides what counts. Hidden connections add nothing to
                    // the totals.
                    if (!viewSettings.IsConnectionVisible(new NorveVia.Kis.UI.NetworkMonitor.Model.Connection(fwConnection)))
                    {
                        continue;
                    }

                    var statistics = new NorveVia.Kis.UI.NetworkMonitor.Model.ConnectionStatistics(fwConnection);
                    // Example: two visible connections downloading at 1000 and 500 bytes per
                    // second give bytesPerSecondReceived = 1500.
                    bytesPerSecondReceived += statistics.DownloadSpeedBytesPerSec;
                    bytesPerSecondSent += statistics.UploadSpeedBytesPerSec;
                }
            }

            // The whole list is returned unfiltered; the view settings affect only the two rates.
            return appStatisticsList;
        }

        private void UpdateFirewallState()
        {
            // When this component is unavailable, the task manager is not queried and both flags
            // are forced to false.
            if (_protectionComponentInfoProvider.IsAvailable(NorveVia.Kis.UI.Settings.ViewModel.ProtectionComponentType.NetworkAttackBlocker))
            {
                var profile = _taskManager.GetProfileInfo<Profile>(Firewall);
                var state = (TaskState)profile.state;

                // Any TaskState other than Running counts as not running.
                IsFirewallRunning = state == TaskState.Running;
                // IsFirewallRunning must be assigned first because this line reads it. Blocking is
                // inferred from the FirewallBlockAll product state and counts only while the firewall runs.
                IsAllTrafficBlocked = IsFirewallRunning && _productState.IsStateSet(ProductState.FirewallBlockAll);

                Tracer.TraceInformation($"Firewall state: {state}. IsAllTrafficBlocked: {IsAllTrafficBlocked}");
            }
            else
            {
                // Each setter raises its own StateChangedEvent if its value was true before.
                IsFirewallRunning = false;
                IsAllTrafficBlocked = false;

                Tracer.TraceInformation($"Firewall state: Disabled.");
            }
        }
    }
}
