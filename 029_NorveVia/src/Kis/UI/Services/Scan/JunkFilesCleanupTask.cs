using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Kis.UI.Services.Scan;

/// <summary>
/// The junk-files cleanup task that removes what the discovery found; ScanTaskType has no member
/// for it, so it carries Unknown.
/// </summary>
public sealed class JunkFilesCleanupTask : ScanTaskBase<JunkFilesCleanupTaskStatistics>
{
    public JunkFilesCleanupTask(ITaskManager taskManager, IActiveDisinfectionWatcher activeDisinfectionWatcher, ProfileStateCache profileStateCache)
        : base(ScanTaskType.Unknown, ProfileNameConverter.NativeNameToString(ProfileName.JunkFilesCleanup), taskManager, activeDisinfectionWatcher, profileStateCache, true)
    {
    }

    protected override JunkFilesCleanupTaskStatistics CreateStatistic()
    {
        return new JunkFilesCleanupTaskStatistics(this);
    }
}
