/*
 * Holds a view model snapshot of a scan task's remaining time, which changes only when Update
 * copies the task's state and raises change notifications for all three properties.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.Services.Scan;

namespace NorveVia.Kis.UI.Scan.ViewModel.Common
{
    public sealed class TimeLeft : BaseViewModel
    {
        private static readonly TimeLeft _emptyObject = new();

        private readonly LiveScanTask _scanTask;

        private readonly bool _isEmpty;

        /// <summary>
        /// Until the first Update the properties keep their type defaults: hidden, unknown and a
        /// zero span.
        /// </summary>
        public TimeLeft(LiveScanTask scanTask)
        {
            Guard.ArgumentIsNotNull(scanTask);
            _isEmpty = false;
            _scanTask = scanTask;
        }

        /// <summary>
        /// Backs the shared Empty instance: it is hidden, unknown and set to TimeSpan.MaxValue, and
        /// Update ignores it, so these values never change.
        /// </summary>
        private TimeLeft()
        {
            _isEmpty = true;
            IsVisible = false;
            IsKnown = false;
            Value = TimeSpan.MaxValue;
        }

        public bool IsVisible { get; private set; }

        public bool IsKnown { get; private set; }

        public TimeSpan Value { get; private set; }

        public static TimeLeft Empty => _emptyObject;

        public void Update()
        {
            if (_isEmpty)
            {
                return;
            }

            IsVisible = _scanTask.IsRunning;
            IsKnown = _scanTask.RemainingTimeAvailable;
            Value = _scanTask.RemainingTime;

            RaisePropertyChanged(nameof(IsVisible));
            RaisePropertyChanged(nameof(IsKnown));
            RaisePropertyChanged(nameof(Value));
        }
    }
}
