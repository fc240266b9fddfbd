using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Kis.UI.Services.Scan;

/// <summary>
/// The manual junk-files discovery task; ScanTaskType has no member for it, so it carries Unknown.
/// </summary>
public sealed class JunkFilesScanTask : ScanTaskBase<JunkFilesScanTaskStatistics>
{
    public JunkFilesScanTask(ITaskManager taskManager, IActiveDisinfectionWatcher activeDisinfectionWatcher, ProfileStateCache profileStateCache)
        : base(ScanTaskType.Unknown, ProfileNameConverter.NativeNameToString(ProfileName.JunkFilesManualDiscovery), taskManager, activeDisinfectionWatcher, profileStateCache, true)
    {
    }

    protected override JunkFilesScanTaskStatistics CreateStatistic()
    {
        return new JunkFilesScanTaskStatistics(this);
    }
}
