/*
 * Dashboard tile for the remote-access VPN. It reports the VPN task manager's connection state and
 * selected server, and while connected it runs a 200 ms UI timer that recomputes how long the
 * connection has been up. Activate reads the current state and subscribes to TaskChanged;
 * Deactivate unsubscribes and stops the timer. Executing the tile starts the VPN on the selected
 * server when connecting is allowed, and otherwise runs the base tile command.
 */
namespace NorveVia.Kes.UI.Dashboard.ViewModel
{
    using System;
    using NorveVia.Platform.NativeInterop.Eka.RaVpnClient;
    using NorveVia.Platform.NativeInterop.Eka.Ksn.TimeControl;
    using NorveVia.Kes.UI.RaVpn.Services;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.Threading.Timers;
    using NorveVia.UI.Framework.Extensions.Strings;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;

    public sealed class RaVpnDashboardTileViewModel : DashboardTileViewModel
    {
        /// <summary>
        /// Serializes the start or stop choice in UpdateTaskStatus, which runs from TaskChanged as
        /// well as from activation and feature-state changes.
        /// </summary>
        private readonly object _lock = new object();

        /// <summary>
        /// How often the running time is recomputed while connected.
        /// </summary>
        private static readonly TimeSpan ConnectionTimerInterval = TimeSpan.FromMilliseconds(200);

        private TimeSpan _connectionRunningTime;

        private readonly ITimer _connectionTimer;
        private readonly ICurrentTimeProvider _currentTimeProvider;
        private readonly RaVpnTaskManager _vpnTaskManager;

        public RaVpnDashboardTileViewModel(IProductFeature feature, Action navigateAction,
            RaVpnTaskManager raVpnTaskManager,
            ICurrentTimeProvider currentTimeProvider
            ) : base(feature, navigateAction)
        {
            _vpnTaskManager = Guard.EnsureArgumentIsNotNull(raVpnTaskManager, null, nameof(raVpnTaskManager));
            _currentTimeProvider = Guard.EnsureArgumentIsNotNull(currentTimeProvider, null, nameof(currentTimeProvider));

            // The timer is created once and reused; its Tick handler is attached only while
            // connected.
            _connectionTimer = TimerFactory.CreateOnUi(null, ConnectionTimerInterval);
        }

        public DelegateCommand StartVpnCommand { get; }

        public ConnectionState ConnectionState => _vpnTaskManager.ConnectionState;

        public string SelectedServer => _vpnTaskManager.SelectedVpnNode;

        /// <summary>
        /// Connecting needs a previous connection, a task that can start, the feature enabled and a
        /// selected server that is neither null nor empty.
        /// </summary>
        public bool CanConnect => _vpnTaskManager.WasConnected && _vpnTaskManager.CanStart && _vpnTaskManager.IsFunctionalityEnabled && SelectedServer.IsNotNullOrEmpty();

        public TimeSpan ConnectionRunningTime { get => _connectionRunningTime; set => SetProperty(ref _connectionRunningTime, value); }

        /// <summary>
        /// Reads the state once before subscribing, so a connection that is already up starts the
        /// timer right away.
        /// </summary>
        public override void Activate()
        {
            base.Activate();
            UpdateTaskStatus();
            _vpnTaskManager.TaskChanged += UpdateTaskStatus;
        }

        /// <summary>
        /// Stopping the timer here keeps it from ticking after the tile leaves the screen.
        /// </summary>
        public override void Deactivate()
        {
            base.Deactivate();
            _vpnTaskManager.TaskChanged -= UpdateTaskStatus;
            StopConnectionTimer();
        }

        /// <summary>
        /// Starts the VPN on the selected server when CanConnect holds; otherwise the base tile
        /// command runs.
        /// </summary>
        protected override void CommandExecute()
        {
            if (CanConnect)
            {
                _vpnTaskManager.Start(SelectedServer);
            }
            else
            {
                base.CommandExecute();
            }
        }

        /// <summary>
        /// A feature state change can alter CanConnect and the connection state, so the task status
        /// is refreshed after the base handling.
        /// </summary>
        protected override void OnFeatureStateChanged(object? sender, EventArgs e)
        {
            base.OnFeatureStateChanged(sender, e);
            UpdateTaskStatus();
        }

        /// <summary>
        /// Picks the timer state from the current connection state, then raises every property,
        /// since state, server, CanConnect and time may all have changed.
        /// </summary>
        private void UpdateTaskStatus()
        {
            lock (_lock)
            {
                if (ConnectionState == ConnectionState.Connected)
                {
                    StartConnectionTimer();
                }
                else
                {
                    StopConnectionTimer();
                }
            }

            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// The handler is removed before it is added, so repeated calls while connected leave
        /// exactly one handler attached.
        /// </summary>
        private void StartConnectionTimer()
        {
            Tracer.TraceMethodCall("StartConnectionTimer");

            _connectionTimer.Tick -= ConnectionTimerCallback;
            _connectionTimer.Tick += ConnectionTimerCallback;
            _connectionTimer.Start();
        }

        private void StopConnectionTimer()
        {
            Tracer.TraceMethodCall("StopConnectionTimer");
            _connectionTimer.Stop();
            _connectionTimer.Tick -= ConnectionTimerCallback;
        }

        /// <summary>
        /// Running time is current GMT time minus the task manager's connection start: a start at
        /// 10:00:00 and a tick at 10:05:30 give 5 minutes 30 seconds.
        /// </summary>
        private void ConnectionTimerCallback(ITimer timer)
        {
            _currentTimeProvider.GetCurrentTimeGmt(out var currentTime);

            ConnectionRunningTime = currentTime.Subtract(_vpnTaskManager.ConnectionStartDateTime);
        }
    }
}
