using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Platform.UI.Services.Scan;
using NorveVia.UI.Common;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Scan.ViewModel
{
    /// <summary>
    /// One Kart scan task as the scan page and the dashboard's scan panel read it: its state, its
    /// threat count (null while the task has never run) and the start and stop commands.
    /// </summary>
    public abstract class LiveScanViewModel : BaseViewModel, IActivationAware
    {
        private readonly LiveScanTask _scanTask;
        private readonly DelegateCommand _startTask;
        private readonly DelegateCommand _stopTask;

        /// <summary>
        /// Raised on the UI thread after the task's profile state has changed.
        /// </summary>
        public event Action TaskStateChanged = delegate { };

        public ICommand StartTask => _startTask;

        public ICommand StopTask => _stopTask;

        public bool IsRunning => _scanTask.IsRunning;

        public bool IsNeverRun => _scanTask.IsNeverRun;

        public bool IsLastTaskFailed => _scanTask.IsLastTaskFailed;

        public uint? ThreatsCount => _scanTask.IsNeverRun ? null : _scanTask.DetectedThreatCount;

        protected LiveScanViewModel(LiveScanTask scanTask) : base("Scan")
        {
            _scanTask = Guard.EnsureArgumentIsNotNull(scanTask);
            _startTask = new DelegateCommand(() => _scanTask.Start(), () => _scanTask.CanStart);
            _stopTask = new DelegateCommand(() => _scanTask.Stop(), () => _scanTask.CanStop);
        }

        public void Activate()
        {
            _scanTask.ProfileStateChanged += OnProfileStateChanged;
            _scanTask.StatisticsChanged += OnStatisticsChanged;
        }

        public void Deactivate()
        {
            _scanTask.ProfileStateChanged -= OnProfileStateChanged;
            _scanTask.StatisticsChanged -= OnStatisticsChanged;
        }

        private void OnProfileStateChanged(ProfileStatusChanges changes)
        {
            InUiAsync(() =>
            {
                Tracer.TraceInformation($"{_scanTask.Name}: {changes.OldState} -> {changes.NewState}");
                _startTask.RaiseCanExecuteChanged();
                _stopTask.RaiseCanExecuteChanged();
                RaisePropertyChanged(nameof(IsRunning), nameof(IsNeverRun), nameof(IsLastTaskFailed), nameof(ThreatsCount));
                TaskStateChanged();
            });
        }

        private void OnStatisticsChanged(object sender, EventArgs e) => InUiAsync(() => RaisePropertyChanged(nameof(ThreatsCount)));
    }
}
