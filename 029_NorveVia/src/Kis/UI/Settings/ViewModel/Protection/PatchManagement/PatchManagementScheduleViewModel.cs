/*
 * Schedule view model for the patch management task: it forwards the schedule settings, UI event
 * factory, event sender and product type to ScheduleViewModelBase and overrides the scan type and
 * the list of offered schedule modes.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings.ViewModel.Scanning;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.PatchManagement {
    public sealed class PatchManagementScheduleViewModel : ScheduleViewModelBase {
        /// <summary>
        /// Adds no setup of its own; the base class receives all four dependencies unchanged.
        /// </summary>
        public PatchManagementScheduleViewModel(IScheduleSettings scheduleSettings, KisUiEventFactory uiEventFactory, IUiEventSender uiEventSender, ProductType productType)
            : base(scheduleSettings, uiEventFactory, uiEventSender, productType) {
        }

        public override ScanTaskType ScanType {
            get;
        }

        public override IEnumerable<ScheduleType> ScheduleModes {
            get;
        }
    }
}
