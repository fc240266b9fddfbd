using System.Collections.Generic;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings.ViewModel.Scanning;

namespace NorveVia.Kis.UI.Settings.ViewModel.Protection.PatchManagement {
    /// <summary>
    /// Schedule settings for the patch management scan, built on the shared schedule base.
    /// </summary>
    public sealed class PatchManagementScheduleViewModel : ScheduleViewModelBase {
        public override ScanTaskType ScanType {
            get;
        }

        public override IEnumerable<ScheduleType> ScheduleModes {
            get;
        }
    }
}
