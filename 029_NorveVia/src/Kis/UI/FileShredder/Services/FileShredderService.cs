/*
 * Deletes a file or folder by building a script for the given path and wipe method and running it
 * as an inline scan task. Delete records the path and saves the method, then RunScript raises
 * TaskStarting, attaches a state handler and starts the task. If the start is refused, the handler
 * is removed and TaskFailed fires at once. On a finished state, the handler detaches itself and
 * reads the reboot flag and last event from the scan statistics. It then clears CurrentPath and
 * either raises TaskFailed with the result code or shows a quiet notification and raises
 * TaskCompleted.
 */
namespace NorveVia.Kis.UI.FileShredder.Services
{
    using System;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Eka.Optional;
    using NorveVia.UI.Platform.Services.Tasks.Common;
    using NorveVia.UI.Platform.Services.Tasks.Statistics;

    using NorveVia.UI.Framework.Eka.NativeServices;
    using NorveVia.Platform.NativeInterop.Eka.Pure.Balloons;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
    using NorveVia.UI.Platform.Services;
    using NorveVia.UI.Platform.Services.Tasks.Avz;
    using NorveVia.Platform.NativeInterop.Eka.AvzFacade;
    using NorveVia.UI.Framework.Eka.Notifications;
    
    
    public sealed class FileShredderService
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("FileSherdder");

        /// <summary>
        /// Typed as the scan task interface, although the constructor takes the concrete shredder
        /// task.
        /// </summary>
        private readonly IAvzScanTask _avzScanTask;
        private readonly IAvzScanStatisticsWrapper _avzScanStatisticsWrapper;
        private readonly FileShredderUserSettingsStorage _settingsStorage;
        private readonly INotificationDispatcher _notificationDispatcher;
        private readonly AvzScriptBuilder _avzScriptBuilder;

        public FileShredderService(FileShredderTask avzScanTask, INotificationDispatcher notificationDispatcher, FileShredderUserSettingsStorage settingsStorage, AvzScriptBuilder avzScriptBuilder)
        {
            Guard.ArgumentIsNotNull(avzScanTask);
            Guard.ArgumentIsNotNull(notificationDispatcher);
            Guard.ArgumentIsNotNull(settingsStorage);

            _avzScanTask = avzScanTask;
            _settingsStorage = settingsStorage;
            _notificationDispatcher = notificationDispatcher;
            _avzScriptBuilder = avzScriptBuilder;

            // The statistics wrapper is obtained once here and refreshed after each run.
            _avzScanStatisticsWrapper = avzScanTask.GetAvzScanStatisticsWrapper();
        }

        public event Action<FileShredderService> TaskStarting;
        public event Action<FileShredderService> TaskCompleted;
        public event Action<FileShredderService, int> TaskFailed;

        public bool IsRebootNeeded { get; private set; }

        public string LastScriptMessage { get; private set; }

        public string CurrentPath { get; private set; }

        /// <summary>
        /// Reads and writes go straight to the user settings storage, so the last chosen method
        /// outlives this instance.
        /// </summary>
        public WipeMethod WipeMethod
        {
            get { return _settingsStorage.LastWipeMethod; }
            private set { _settingsStorage.LastWipeMethod = value; }
        }

        public bool IsRunning => _avzScanTask.IsRunning;

        /// <summary>
        /// When no script can be built, nothing runs and none of the three events fire, yet
        /// CurrentPath and WipeMethod already hold the new values.
        /// </summary>
        public void Delete(string path, WipeMethod method)
        {
            Tracer.TraceInformation($"Deleting {path} with method {method}");
            CurrentPath = path;
            WipeMethod = method;
            Option<string> script = _avzScriptBuilder.BuildScript(path, method);

            if (script.HasValue)
            {
                RunScript(script.Value);
            }
            else
            {
                Tracer.TraceInformation($"FileShredderService: failed to build script with path {path} and wipe method {method}");
            }
        }

        /// <summary>
        /// Info-level notification with no sound and no toast, and with statistics sending turned
        /// on.
        /// </summary>
        private void SendBalloon()
        {
            _notificationDispatcher.ProcessNotification(
                new FileshredderBalloon(),
                null,
                new BalloonOptions()
                {
                    PlaySound = false,
                    ShowToast = false,
                    Severity = NotificationSeverity.Info,
                    SendStatistics = true
                });
        }

        private void RunScript(string script)
        {
            Tracer.TraceInformation($"Running script {script}");

            TaskStarting?.Invoke(this);

			// Attached before starting, so state changes raised from the start onward reach the
			// handler.
			_avzScanTask.StateChanged += OnStateChanged;

            if(!_avzScanTask.StartInlineAsync(script, ScriptExecutionMode.WaitForTaskCompletion))
            {
                Tracer.TraceInformation("StartInlineAsync = false");
                _avzScanTask.StateChanged -= OnStateChanged;
                // unchecked is needed because the literal exceeds int.MaxValue; subscribers
                // receive it as a fixed negative code.
                TaskFailed?.Invoke(this, unchecked((int)0x8000004B));
            }
        }


        private void OnStateChanged(object sender, TaskStateChangedEventArgs e)
        {
            Tracer.TraceInformation($"OnStateChanged IsFinished: {e.State.IsFinished()}");

            if (e.State.IsFinished())
            {
                // Detaching on the first finished state gives one completion callback per run and
                // lets the next run attach again without a duplicate handler.
                _avzScanTask.StateChanged -= OnStateChanged;

                OnScanFinished(e);
            }
        }

        private void OnScanFinished(TaskStateChangedEventArgs e)
        {
            // Refreshed before being read, so the reboot flag and last event describe the run that
            // just ended.
            _avzScanStatisticsWrapper.RefreshStatistic();

            IsRebootNeeded = _avzScanStatisticsWrapper.CurrentValue.NeedReboot;
            LastScriptMessage = _avzScanStatisticsWrapper.CurrentValue.LastEvent;

            Tracer.TraceInformation($"Scan finished. {e.State.ToTrace()}. Reboot needed {IsRebootNeeded}, last event {LastScriptMessage}");

            // Cleared on both failure and success.
            CurrentPath = null;

            if (e.State.IsFailed())
            {
                TaskFailed?.Invoke(this, (int)e.State.ResultCode);
            }
            else
            {
                SendBalloon();
                TaskCompleted?.Invoke(this);
            }
        }
    }
}
