/*
 * Row type for the privacy cleaner scheduled-fix view, adding a session id and a task state, read
 * as a ProfileState, to BaseEvent.
 */
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.UI.Platform.Reports.Model.Common;
using LinqToDB.Mapping;

namespace NorveVia.UI.Platform.Reports.Model.PrivacyCleaner;

[Table("PrivacyCleanerScheduledFixReport_raw_View")]
public sealed class AvzPrivacyCleanerReport : BaseEvent
{
    [Column("sessionId"), NotNull]
    public int SessionId { get; set; }

    [Column("taskState"), NotNull]
    public ProfileState TaskState { get; set; }
}
