/*
 * Holds the data for a finished scan's summary dialog, built from one ScanTaskViewModel when the
 * tile raises its completion interaction. Its state is fixed at construction, while duration,
 * counts and threat status are read live from the task.
 */
using NorveVia.Kis.UI.Scan.ViewModel.Common;
using NorveVia.Platform.UI.Scan.ViewModel;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System;
using System.Windows.Input;
using NorveVia.UI.Framework.Extensions.Doubles;

namespace NorveVia.Kis.UI.Dashboard.ActionTiles.ViewModel
{
    [UiEventStatistics(ShownEnumProperty = nameof(ScanState), ShownAdditionalEnumProperty = nameof(ScanTaskType))]
    public sealed class ScanStatisticViewModel: InteractionObject
    {
        public ScanStatisticViewModel(ScanTaskViewModel scanTask)
        {
            Guard.ArgumentIsNotNull(scanTask);

            ScanTask = scanTask;
            // Retrying reuses the task's own start command.
            TryOnceMoreCommand = ScanTask.StartTask;
            // Computed once, so later changes on the task do not alter the reported state.
            ScanState = CalculateState(ScanTask);
        }

        public Services.ScanTaskType ScanTaskType => ScanTask.ScanTaskType;
        public ScanState ScanState { get; }
        public ScanTaskViewModel ScanTask { get; }
        public TimeSpan ScanDuration => ScanTask.DurationTime;
        /// <summary>
        /// A missing count is treated as zero.
        /// </summary>
        public long ScannedObjectCount => ScanTask.ScannedObjectCount.HasValue ? ScanTask.ScannedObjectCount.Value : 0;

        /// <summary>
        /// Example: 1200 objects in 4 s gives 300; 1200 objects in 0 s divides by 1 and gives 1200;
        /// fractions are cut off by the cast.
        /// </summary>
        public long ObjectsPerSecond => (long)(ScannedObjectCount / CalculateScanDurationInSeconds(ScanDuration));
        public bool HasProcessedThreats => ScanTask.DisinfectedCount.Value + ScanTask.DeletedCount.Value > 0;
        public ThreatStatus ThreatStatus => ScanTask.ThreatStatus;
        public ICommand TryOnceMoreCommand { get; }

        private static ScanState CalculateState(ScanTaskViewModel scanTask)
        {
            // A failed last run takes precedence over any threat status.
            if(scanTask.IsLastTaskFailed)
            {
                return ScanState.Failed;
            }

            return scanTask.ThreatStatus switch
            {
                ThreatStatus.ThreatsNotManaged => ScanState.ThreatsNotManaged,
                _ => ScanState.Ok
            };
        }

        /// <summary>
        /// A duration nearly equal to zero is replaced with one second, so ObjectsPerSecond never
        /// divides by zero.
        /// </summary>
        private double CalculateScanDurationInSeconds(TimeSpan duration) => 
            duration.TotalSeconds.NearlyEqual(0, double.Epsilon) ? 1 : duration.TotalSeconds;
    }
}
