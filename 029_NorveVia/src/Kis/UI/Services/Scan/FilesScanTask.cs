using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Kis.UI.Services.Scan;

/// <summary>
/// A performance-tools files scan (big files or duplicate files) over its native profile. Both
/// report the native large-files counters, read as BigFilesScanStatistics; ScanTaskType has no
/// member for these scans, so they carry Unknown.
/// </summary>
public sealed class FilesScanTask : ScanTaskBase<BigFilesScanStatistics>
{
    public FilesScanTask(ProfileName profileName, ITaskManager taskManager, IActiveDisinfectionWatcher activeDisinfectionWatcher, ProfileStateCache profileStateCache)
        : base(ScanTaskType.Unknown, ProfileNameConverter.NativeNameToString(profileName), taskManager, activeDisinfectionWatcher, profileStateCache, true)
    {
    }

    protected override BigFilesScanStatistics CreateStatistic()
    {
        return new BigFilesScanStatistics(this);
    }
}
