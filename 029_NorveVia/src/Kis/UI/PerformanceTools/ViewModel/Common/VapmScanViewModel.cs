/*
 * Runs one scan task on behalf of the UI. TryStart, on the UI thread, sets IsRunning and launches
 * Scanning in a background task. Scanning starts ScanTask and polls its ProfileState and statistic
 * every 350 ms, publishing CompletionPercent, and ends by setting ScanState to completed, canceled
 * or failed. The ScanState setter is the hub: terminal states clear IsRunning, a localized
 * CompletionState is loaded, completion restarts a 2-second reset timer, and ScanStateChanged
 * fires. Stop and ResetScan cancel through a CancellationTokenSource that is then replaced, so the
 * next TryStart gets a fresh token.
 */
namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    using NorveVia.Kis.UI.Services.Scan;

    using NorveVia.Platform.NativeInterop;
    using NorveVia.Platform.NativeInterop.Enums.TaskManager;

    using NorveVia.UI.Core.Localization.Resources;
    using NorveVia.UI.Core.Threading;
    using NorveVia.UI.Core.Statistic;

    using NorveVia.UI.Framework.Exceptions;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.UI.Framework.Extensions.Doubles;
    using NorveVia.UI.Framework.Threading.Timers;
    using ITimer = NorveVia.UI.Framework.Threading.Timers.ITimer;

    using NorveVia.UI.Platform.Services;

    [UiEventStatistics]
    public abstract class VapmScanViewModel : BaseViewModel, IProgressViewModel
    {
        private const string ProgressPageScope = "ProgressPage";

        /// <summary>
        /// Shared by the UI thread and the scan thread. ResetScan cancels, disposes and replaces
        /// it. TryStart creates one if the field is null. A running Scanning keeps the token it was
        /// started with.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;

        /// <summary>
        /// PercentComplete процент выполнения проверки от 0 до 100.
        /// </summary>
        private double _scanCompletionPercent;

        /// <summary>
        /// Состояние проверки (запущена/не запущена).
        /// </summary>
        private bool _isRunning;

        /// <summary>
        /// Состояние проверки было завершено, но мы не знаем как она закончилась истекло время или была прервана (cancel/stop).
        /// </summary>
        private bool _isNeedScan;

        private ScanState _scanState;

        /// <summary>
        /// The timer and its handler are replaced on every RestartResetTimer and cleared by the
        /// handler once HasResult turns false.
        /// </summary>
        private ITimer _timer;

        private Action _tickHandler;

        protected VapmScanViewModel(Func<IScanTask> scanTaskProvider, Func<bool> taskAvailabilityChecker)
            : base("PerformanceTools")
        {
            Guard.ArgumentIsNotNull(scanTaskProvider, nameof(scanTaskProvider));
            Guard.ArgumentIsNotNull(taskAvailabilityChecker, nameof(taskAvailabilityChecker));

            Tracer.TraceInformation();

            // When the checker returns false, ScanTask stays null for the object's lifetime, so
            // TryStart always returns false and StoppedAt is DateTime.MinValue.
            ScanTask = taskAvailabilityChecker() ? scanTaskProvider() : null;
            _cancellationTokenSource = new CancellationTokenSource();
        }

        public IScanTask ScanTask { get; }

        public ScanState ScanState
        {
            get => _scanState;
            private set
            {
                // Setting the current value again gives no trace, no notification and no event.
                if (_scanState == value) return;

                Tracer.TraceInformation($"ScanState old {_scanState} new {value.ToString()}");

                var oldState = _scanState;
                _scanState = value;

                // Состояние Stopped не соответствует состояниям, влияющим на свойства HasResult/IsRunning.
                // Поэтому вычисляемые свойства с ними не обновляем.
                switch (value)
                {
                    // These states leave IsRunning unchanged; TryStart has already set it to true
                    // before Scanning switches to Scaning.
                    case ScanState.Stopped:
                    case ScanState.Scaning:
                        break;
                    case ScanState.ScanCompleted:
                    case ScanState.Canceled:
                    case ScanState.ScanFail:
                        IsRunning = false;
                        break;
                    default:
                        throw new UnexpectedValueException(value);
                }

                // The resource key is built from the state name, e.g. Canceled looks up
                // "OldProgramsScanStateCanceled" in the "ProgressPage" scope.
                CompletionState = LocalizedResourcesProvider.GetResourceString("OldProgramsScanState" + value.ToString(), ProgressPageScope);

                if(value == ScanState.ScanCompleted) RestartResetTimer();
                
                RaisePropertyChanged(nameof(StoppedAt), nameof(HasResult), nameof(HasResult), nameof(ScanState), nameof(CompletionState));
                Tracer.TraceInformation($"Fire {nameof(ScanStateChanged)}(isRunning: {IsRunning}, old: {oldState}, new: {value})");
                // Handlers receive IsRunning after the switch above, so false for terminal states.
                // When Scanning sets the state, this runs on the background scan thread.
                ScanStateChanged?.Invoke(IsRunning, oldState, value);
            }
        }

        public bool HasResult
        {
            get
            {
                // Checked in order: a running scan, a reset or failed scan, and any state other
                // than ScanCompleted each give false before the stop time is looked at.
                if (IsRunning) return false;
                if (_isNeedScan) return false;
                if (ScanState != ScanState.ScanCompleted) return false;
                return !StoppedAt.IsOutdated();
            }
        }

        public bool IsRunning
        {
            get => _isRunning;
            private set
            {
                if (_isRunning == value) return;

                Tracer.TraceInformation($"{nameof(IsRunning)} old {_isRunning} new {value}");
                _isRunning = value;
                RaisePropertyChanged(nameof(IsRunning));
            }
        }

        public DateTime StoppedAt
        {
            get
            {
                var statistic = ScanTask?.Statistic;
                // Falls back to DateTime.MinValue when there is no task, no statistic, or no
                // recorded stop time.
                return statistic != null && statistic.HasLastStopDateTime ? statistic.LastStopDateTime : DateTime.MinValue;
            }
        }

        /// <summary>
        /// PercentComplete процент выполнения проверки от 0 до 100.
        /// </summary>
        public double CompletionPercent
        {
            get
            {
                Tracer.TraceInformation($"{nameof(CompletionPercent)} {nameof(CompletionPercent)}={_scanCompletionPercent} {nameof(ScanState)}={ScanState} {nameof(IsRunning)}={IsRunning}");
                return _scanCompletionPercent;
            }
        }

        public string CompletionState { get; private set; }

        public event Action<bool, ScanState, ScanState> ScanStateChanged;

        /// <summary>
        /// Explicit implementation that does nothing; cancelling goes through Stop/ResetScan
        /// instead.
        /// </summary>
        void IProgressViewModel.Canceled() { }

        public bool TryStart()
        {
            // Returns false without side effects when there is no task or a scan is already
            // running.
            Guard.AssertIsUiThread();

            if (ScanTask == null)
            {
                Tracer.TraceError($"Cannot start ScanTask in {GetType()}. ScanTask is not defined.");
                return false;
            }

            if (IsRunning)
            {
                Tracer.TraceInformation("TryStart already running.");
                return false;
            }

            var scanState = ScanState;
            
            // Must be set before the task starts, because Scanning asserts IsRunning.
            IsRunning = true;
            // Progress is zeroed silently; the first differing value read in Scanning raises
            // CompletionPercent.
            _scanCompletionPercent = 0;
            _isNeedScan = false;
            IsScanReset = false;

            Tracer.TraceInformation($"{nameof(TryStart)} {nameof(scanState)}={scanState}");

            if (_cancellationTokenSource == null) _cancellationTokenSource = new CancellationTokenSource();

            var token = _cancellationTokenSource.Token;
            // Scanning asserts it is off the UI thread; the captured token ties this run to the
            // current source even after ResetScan replaces it.
            Task.Factory.StartNew(() => Scanning(token));
            return true;
        }

        public bool CanStart()
        {
            return !IsRunning;
        }

        public void Stop()
        {
            // Stopping is the same as resetting: cancel plus marking the result as needing a new
            // scan.
            ResetScan();
        }

        public bool CanStop()
        {
            var scanState = ScanState;
            // Only a scan in the Scaning state can be stopped; finished, failed or canceled ones
            // cannot.
            return scanState == ScanState.Scaning;
        }

        /// <summary>
        /// Перезапускает таймер сброса устаревшего результата проверки.
        /// </summary>
        public void RestartResetTimer(Action resetAction = null)
        {
            // Disposes any previous timer and builds a UI timer whose handler runs every 2
            // seconds. While HasResult holds, it only refreshes StoppedAt. Once it fails, the
            // handler disposes the timer, runs resetAction and raises HasResult, IsRunning and
            // StoppedAt.
            Tracer.TraceInformation($"{nameof(RestartResetTimer)} start {nameof(HasResult)}={HasResult} {nameof(StoppedAt)}: {StoppedAt.OutdatedDebug()} {nameof(ScanState)}={ScanState} _scanTask='{ScanTask}'");

            _timer?.Dispose();
            _tickHandler = () =>
            {
                if (HasResult)
                {
                    RaisePropertyChanged(nameof(StoppedAt));
                    return;
                }

                Tracer.TraceInformation($"{nameof(RestartResetTimer)} reset {nameof(StoppedAt)}: {StoppedAt.OutdatedDebug()}");
                // The handler reads the field, which holds this timer unless a later
                // RestartResetTimer has replaced it.
                _timer.Dispose();
                _timer = null;
                _tickHandler = null;

                // The call from the ScanState setter passes no action, so only an explicit
                // caller's action runs here.
                resetAction?.Invoke();

                RaisePropertyChanged(nameof(HasResult), nameof(IsRunning), nameof(StoppedAt));
            };

            _timer = TimerFactory.CreateOnUi(action: _tickHandler, interval: TimeSpan.FromSeconds(2));
            _timer.Start(true);
        }

        public bool IsScanReset { get; private set; }

        /// <summary>
        /// Sets _isNeedScan so HasResult stays false until the next TryStart. It does not change
        /// ScanState itself: the scan thread notices the cancel within one 350 ms poll and sets
        /// Canceled.
        /// </summary>
        public virtual void ResetScan()
        {
            Tracer.TraceInformation($"{nameof(ResetScan)}: cancel={_cancellationTokenSource != null}");

            _isNeedScan = true;
            IsScanReset = true;

            if (_cancellationTokenSource != null)
            {
                _cancellationTokenSource.Cancel();
                _cancellationTokenSource.Dispose();
                _cancellationTokenSource = new CancellationTokenSource();
            }

            RaiseAllPropertiesChanged();
        }

        /// <summary>
        /// Lets other code mark the scan as completed without running it, which also starts the
        /// reset timer.
        /// </summary>
        internal void SetScanCompletedState() => ScanState = ScanState.ScanCompleted;

        private void Scanning(CancellationToken token)
        {
            Guard.AssertIsNotUiThread();
            Guard.ArgumentIsNotNull(ScanTask);

            // Captured so the finally block can restore the pre-scan state after a cancel.
            var scanState = ScanState;

            Tracer.TraceInformation($"{nameof(Scanning)} switch to running state! previous {nameof(ScanState)}={scanState}");

            PragueErrorCode scaningErrorCode;
            ProfileState profileState;
            try
            {
                Guard.Assert(IsRunning, "IsRunning");

                ScanState = ScanState.Scaning;

                scaningErrorCode = ScanTask.Start();
                Tracer.TraceInformation($"{nameof(Scanning)} start scanning. _scanTask.{nameof(ScanTask.Start)}() returns {scaningErrorCode}. {nameof(ScanState)}={ScanState}");

                // A failure because of corrupted bases ends as ScanFail. _isNeedScan keeps
                // HasResult false. The return still passes through finally.
                if (scaningErrorCode == PragueErrorCode.OperationCanceledDueToCorruptedBases)
                {
                    _isNeedScan = true;
                    Tracer.TraceInformation($"{nameof(Scanning)} fail: Operation canceled due to corrupted bases.");
                    ScanState = ScanState.ScanFail;
                    return;
                }

                // добавляем обработку ProfileState.WaitingForFileScanning
                // не помещаем WaitingForFileScanning в ProfileStateExtension.IsRunning
                profileState = ScanTask.ProfileState;
                // Waits out transient profile states, checking for cancellation every 350 ms.
                // Standby and WaitingForFileScanning end the wait without entering the running
                // loop.
                while (!profileState.IsRunning() && profileState != ProfileState.Standby && profileState != ProfileState.WaitingForFileScanning)
                {
                    if (token.IsCancellationRequested)
                    {
                        ScanState = ScanState.Canceled;
                        return;
                    }

                    Tracer.TraceInformation($"{nameof(Scanning)} wait move from transient state {nameof(ScanState)}={ScanState} state={profileState}");

                    Thread.Sleep(350);
                    profileState = ScanTask.ProfileState;
                }

                // Polls while the profile is running. i counts polls, so the progress trace is
                // written every 100th poll, about every 35 seconds at 350 ms each plus call time.
                for (var i = 0; profileState.IsRunning(); profileState = ScanTask.ProfileState, i++)
                {
                    if (i % 100 == 0) Tracer.TraceInformation($"{nameof(Scanning)} IsRunning... {nameof(ScanState)}={ScanState}");
                    if (token.IsCancellationRequested)
                    {
                        ScanState = ScanState.Canceled;
                        return;
                    }

                    var completionPercent = ScanTask.Statistic.CompletionPercent;
                    // Only a changed value is stored and raised, so steady progress does not flood
                    // the UI with notifications.
                    if (completionPercent.NotNearlyEqual(_scanCompletionPercent))
                    {
                        Tracer.TraceInformation($"{nameof(Scanning)} {nameof(CompletionPercent)}={completionPercent} {nameof(ProfileState)}={profileState} {nameof(ScanState)}={ScanState}");
                        _scanCompletionPercent = completionPercent;
                        RaisePropertyChanged(nameof(CompletionPercent));
                    }

                    Thread.Sleep(350);
                }

                // Catches a cancel that arrived during the last sleep, after the profile stopped
                // running.
                if (token.IsCancellationRequested)
                {
                    ScanState = ScanState.Canceled;
                    return;
                }

                Tracer.TraceInformation($"{nameof(Scanning)} done! {nameof(ProfileState)}={profileState}");

                // Only Standby counts as success; leaving the loops in WaitingForFileScanning or
                // any other state ends as ScanFail below.
                if (profileState == ProfileState.Standby)
                {
                    ScanState = ScanState.ScanCompleted;
                    RaisePropertyChanged(nameof(HasResult), nameof(StoppedAt));
                    Tracer.TraceInformation($"{nameof(Scanning)} Switch to {nameof(ScanState.ScanCompleted)} sate. {nameof(HasResult)}={HasResult}");
                    return;
                }

                ScanState = ScanState.ScanFail;
                Tracer.TraceError($"{this.GetType().Name}.{nameof(Scanning)} {this.GetHashCode()}: The RarelyUsedProductsScanTask has unexpected state {profileState}. Switch to {nameof(ScanState.ScanFail)} sate.");
            }
            catch (Exception e)
            {
                // Any exception from the task calls or the state setter ends the scan as ScanFail.
                ScanState = ScanState.ScanFail;
                Tracer.TraceError($"{this.GetType().Name}.{nameof(Scanning)} {this.GetHashCode()}: Exception {e}.");
            }
            finally
            {
                // After a cancel, unless a new scan has already started, the state from before the
                // scan is restored, so ScanStateChanged can fire twice: first Canceled, then the
                // restored state. The task is also stopped.
                if (token.IsCancellationRequested && !IsRunning)
                {
                    // IsRunning is normally false here because the Canceled state cleared it. A
                    // TryStart issued since then sets it again, and this restore is skipped.
                    // ScanTask.Stop is called only on this cancel path.
                    ScanState = scanState;
                    _isNeedScan = true;
                    ScanTask.Stop();
                }
            }
        }
    }
}
