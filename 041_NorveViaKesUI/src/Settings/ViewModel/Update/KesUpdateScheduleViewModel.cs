/*
 * Sets up the update task's schedule editor for the endpoint product. It marks the updater
 * settings for bulk apply and chooses which schedule types the user may pick, based on whether the
 * Ksvla service reports itself available. The resulting list is exposed to the shared schedule
 * base class.
 */
using System.Linq;
using NorveVia.Kes.UI.Services.KSVLA;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Kis.UI.Settings.ViewModel.Scanning;
using NorveVia.Kes.UI.Services.Updater;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.UI.Platform.Services.Statistics.UiEventStatistics;

namespace NorveVia.Kes.UI.Settings.ViewModel.Update;

public sealed class KesUpdateScheduleViewModel : ScheduleViewModelBase
{
    public KesUpdateScheduleViewModel(KesUpdaterSettings kesUpdaterSettings,
        IKsvlaAvailabilityService ksvlaAvailabilityService,
        KisUiEventFactory uiEventFactory, IUiEventSender uiEventSender)
        : base(kesUpdaterSettings, uiEventFactory, uiEventSender, ProductType.DaldarioEndpointSecurity)
    {
        // This flag is set after the base constructor has already received the same settings
        // object.
        kesUpdaterSettings.IsBulkApply = true;
        // With Ksvla available, only Skip and PerSchedule are offered. Otherwise, every
        // ScheduleType member is offered except SkipOnSchedule and OnSchedule.
        ScheduleModes = ksvlaAvailabilityService.IsKsvlaAvailable
            ? new[] { ScheduleType.Skip, ScheduleType.PerSchedule }
            : EnumOperations
                .GetMembers<ScheduleType>()
                .Except(new[] { ScheduleType.SkipOnSchedule, ScheduleType.OnSchedule })
                .ToArray();
    }

    /// <summary>
    /// Identifies this schedule to the base class as belonging to the update task.
    /// </summary>
    public override ScanTaskType ScanType { get; } = ScanTaskType.Update;

    public override System.Collections.Generic.IEnumerable<ScheduleType> ScheduleModes { get; }
}
