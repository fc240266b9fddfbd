using System;
using System.Linq;
using System.Threading.Tasks;
using NorveVia.Kis.UI.Services.Threats;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services
{
    /// <summary>
    /// One weak-settings check, as the total scan runs it: starts the scan through the per-user facade, follows the
    /// scan manager's state and, when the scan ends, counts the weak settings it left. State reads InProgress while
    /// the scan runs, HasThreats when settings are neither fixed nor ignored, Error when the scan or the facade
    /// failed, else Idle. Registered per resolve, so each task has its own.
    /// </summary>
    public sealed class WeakSettingsService
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("WeakSettings");

        private readonly IWeakSettingsPerUserFacadeFactory _perUserFacadeFactory;
        private readonly IWeakSettingsScanManager _scanManager;
        private readonly WeakSettingsScanStateEventsSubscription _scanStateEvents;
        private readonly object _sync = new object();

        private IWeakSettingsPerUserFacade _perUserFacade;
        private bool _isSubscribed;

        public WeakSettingsService(
            IWeakSettingsPerUserFacadeFactory perUserFacadeFactory,
            IWeakSettingsScanManager scanManager,
            WeakSettingsScanStateEventsSubscription scanStateEvents)
        {
            _perUserFacadeFactory = Guard.EnsureArgumentIsNotNull(perUserFacadeFactory);
            _scanManager = Guard.EnsureArgumentIsNotNull(scanManager);
            _scanStateEvents = Guard.EnsureArgumentIsNotNull(scanStateEvents);
        }

        public event EventHandler StateChanged;

        public ScanStatusState State { get; private set; }

        /// <summary>
        /// The weak settings the last check left neither fixed nor ignored.
        /// </summary>
        public int WeakSettingsCount { get; private set; }

        /// <summary>
        /// The last check left weak settings, and the user ignored all of them.
        /// </summary>
        public bool AllSettingsAreIgnored { get; private set; }

        public bool IsStoppedByUser { get; private set; }

        public Task StartCheckAsync()
        {
            IsStoppedByUser = false;
            SetState(ScanStatusState.InProgress);

            return Task.Run(() =>
            {
                try
                {
                    IWeakSettingsPerUserFacade facade = null;
                    ResultCode result = _perUserFacadeFactory.GetPerUserFacade(ref facade);
                    if (result != ResultCode.sOk || facade == null)
                    {
                        Tracer.TraceInformation($"{nameof(IWeakSettingsPerUserFacadeFactory.GetPerUserFacade)} returned {result}");
                        SetState(ScanStatusState.Error);
                        return;
                    }

                    _perUserFacade = facade;
                    Subscribe();

                    result = facade.RunWeakSettingsScanAsync();
                    if (result != ResultCode.sOk)
                    {
                        Tracer.TraceInformation($"{nameof(IWeakSettingsPerUserFacade.RunWeakSettingsScanAsync)} returned {result}");
                        Unsubscribe();
                        SetState(ScanStatusState.Error);
                    }
                }
                catch (Exception e)
                {
                    Tracer.TraceError($"Weak settings check failed: {e}");
                    Unsubscribe();
                    SetState(ScanStatusState.Error);
                }
            });
        }

        public Task CancelAsync()
        {
            IsStoppedByUser = true;
            Unsubscribe();
            SetState(ScanStatusState.Idle);

            return Task.Run(() =>
            {
                try
                {
                    if (!_scanManager.CancelScan())
                    {
                        Tracer.TraceInformation($"{nameof(IWeakSettingsScanManager.CancelScan)} failed");
                    }
                }
                catch (Exception e)
                {
                    Tracer.TraceError($"Weak settings check cancel failed: {e}");
                }
            });
        }

        private void OnScanStateChanged(WeakSettingsScanState newState)
        {
            Tracer.TraceInformation($"Weak settings scan state {newState}");
            switch (newState)
            {
                case WeakSettingsScanState.Running:
                    SetState(ScanStatusState.InProgress);
                    break;
                case WeakSettingsScanState.Error:
                    Unsubscribe();
                    SetState(ScanStatusState.Error);
                    break;
                default:
                    Unsubscribe();
                    CountWeakSettings();
                    break;
            }
        }

        private void CountWeakSettings()
        {
            try
            {
                var statuses = _perUserFacade.GetWeakSettings().Select(ws => ws.Status).ToList();
                int ignored = statuses.Count(s => s == WeakSettingStatus.Ignored || s == WeakSettingStatus.Excluded);
                WeakSettingsCount = statuses.Count(s => s == WeakSettingStatus.NotFixed
                                                        || s == WeakSettingStatus.CouldNotBeFixed
                                                        || s == WeakSettingStatus.Active);
                AllSettingsAreIgnored = WeakSettingsCount == 0 && ignored > 0;
                SetState(WeakSettingsCount > 0 ? ScanStatusState.HasThreats : ScanStatusState.Idle);
            }
            catch (Exception e)
            {
                Tracer.TraceError($"Weak settings could not be read: {e}");
                SetState(ScanStatusState.Error);
            }
        }

        private void Subscribe()
        {
            lock (_sync)
            {
                if (!_isSubscribed)
                {
                    _scanStateEvents.OnWeakSettingsScanStateChangedEvent += OnScanStateChanged;
                    _isSubscribed = true;
                }
            }
        }

        private void Unsubscribe()
        {
            lock (_sync)
            {
                if (_isSubscribed)
                {
                    _scanStateEvents.OnWeakSettingsScanStateChangedEvent -= OnScanStateChanged;
                    _isSubscribed = false;
                }
            }
        }

        private void SetState(ScanStatusState state)
        {
            State = state;
            StateChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
