/*
 * Configures the shared scan view model for the rarely used programs scan by passing the base a
 * selector for the scan task and a check for feature availability. Both arguments are null-checked
 * inside the lambdas, so a null argument is reported only when a lambda runs, not at construction.
 */
using NorveVia.Kis.UI.Actors;
using NorveVia.Kis.UI.PerformanceTools.ViewModel.Common;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Core.Visuals.Common;
using NorveVia.UI.Core.Visuals.Interfaces;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;


namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.OldPrograms
{
    [UiEventStatistics]
    public sealed class OldProgramsScanViewModel : VapmScanViewModel
    {
        public OldProgramsScanViewModel(
            ScanTaskManager scanTaskManager,
            IProductFeaturesProvider productFeaturesProvider) : base(
            () => Guard.EnsureArgumentIsNotNull(scanTaskManager)
                .RarelyUsedProductsScan,
            () =>
                Guard.EnsureArgumentIsNotNull(productFeaturesProvider)
                    .IsFeatureAvailable(FeatureId.PerfomanceToolsRarelyUsedPrograms))
        {
        }

        /// <summary>
        /// Null when there is no task or the task is not an IPublisherScanTask.
        /// </summary>
        public IPublisherScanTask? RarelyUsedProductsScan =>
            ScanTask as IPublisherScanTask;
    } // sealed class OldProgramsScanViewModel
} // namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.FreeSpace.OldPrograms
