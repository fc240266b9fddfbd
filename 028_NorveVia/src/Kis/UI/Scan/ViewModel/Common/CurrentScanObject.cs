/*
 * View model for the object that a LiveScanTask is currently scanning, with a visibility flag and
 * display text. Update recomputes both from the task's state and raises notifications. The shared
 * Empty instance has no task, ignores Update, and stays hidden with empty text.
 */
using JetBrains.Annotations;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Scan.ViewModel.Common
{
    public class CurrentScanObject : BaseViewModel
    {
        public CurrentScanObject(LiveScanTask scanTask)
        {
            // Only this constructor requires a task; the private one used for Empty has none.
            Guard.ArgumentIsNotNull(scanTask, @"scanTask");

            _isEmpty = false;
            _scanTask = scanTask;
        }

        private CurrentScanObject()
        {
            _isEmpty = true;
            IsVisible = false;
            Value = string.Empty;
        }

        public bool IsVisible { get; private set; }

        [NotNull]
        public string Value { get; private set; }

        public void Update()
        {
            // Empty holds no task, so returning here keeps it from touching a null _scanTask.
            if (_isEmpty) return;

            // Visible while the task runs and is not stopping; a custom-area scan is shown in
            // every state.
            IsVisible = (_scanTask.IsRunning && !_scanTask.IsStopping) || (_scanTask.ScanTaskType == ScanTaskType.CustomAreaScan);
            // For example, an idle custom-area scan shows the requested objects rather than a
            // current object name.
            Value = IsRequestedScanObjectsVisible() ? _scanTask.RequestedScanObjects : _scanTask.CurrentObjectName;

            RaisePropertyChanged("IsVisible");
            RaisePropertyChanged("Value");
        }

        [NotNull]
        public static CurrentScanObject Empty
        {
            get
            {
                return _emptyObject;
            }
        }

        private bool IsRequestedScanObjectsVisible()
        {
            return (_scanTask.ScanTaskType == ScanTaskType.CustomAreaScan)
                && (!_scanTask.IsRunning);
        }

        private readonly LiveScanTask _scanTask;
        private readonly bool _isEmpty;
        [NotNull]
        private static readonly CurrentScanObject _emptyObject = new CurrentScanObject();
    }
}
