/*
 * Drives the schedule settings for update tasks: it reports the Update task type, offers all
 * schedule modes except Periodical and Continuous, and sets bulk apply on the updater settings
 * after the base class has received them.
 */
using System.Linq;

using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings.ViewModel.Scanning;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Settings.TaskManager2;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.NativeInterop.Eka.Updater;

namespace NorveVia.Kis.UI.Settings.ViewModel.Additional.Update
{
    public sealed class UpdateScheduleViewModel : ScheduleViewModelBase
    {
        public override ScanTaskType ScanType { get; } = ScanTaskType.Update;
        /// <summary>
        /// Built once per instance; ToArray fixes the filtered list so later enumerations don't
        /// rerun Except.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<ScheduleType> ScheduleModes { get; } = EnumOperations.GetMembers<ScheduleType>()
            .Except(new[] {ScheduleType.Periodical, ScheduleType.Continuous}).ToArray();

        public UpdateScheduleViewModel(UpdaterSettings updaterSettings, KisUiEventFactory uiEventFactory, IUiEventSender uiEventSender, ProductType productType)
            : base(updaterSettings, uiEventFactory, uiEventSender, productType)
        {
            // An explicit cast, so it throws InvalidCastException unless updaterSettings is a
            // TaskManagerSettingsBase<KISUpdateSettings>.
            var kisSettings = (TaskManagerSettingsBase<KISUpdateSettings>) updaterSettings;
            kisSettings.IsBulkApply = true;
        }
    }
}
