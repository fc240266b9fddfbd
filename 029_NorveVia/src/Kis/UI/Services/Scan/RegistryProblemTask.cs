using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Kis.UI.Services.Scan;

/// <summary>
/// A registry task over its native profile: the registry scanner or the registry problems remover,
/// both reporting the native registry counters. ScanTaskType has no member for them, so they carry
/// Unknown.
/// </summary>
public sealed class RegistryProblemTask : ScanTaskBase<RegistryProblemTaskStatistics>
{
    public RegistryProblemTask(ProfileName profileName, ITaskManager taskManager, IActiveDisinfectionWatcher activeDisinfectionWatcher, ProfileStateCache profileStateCache)
        : base(ScanTaskType.Unknown, ProfileNameConverter.NativeNameToString(profileName), taskManager, activeDisinfectionWatcher, profileStateCache, true)
    {
    }

    protected override RegistryProblemTaskStatistics CreateStatistic()
    {
        return new RegistryProblemTaskStatistics(this);
    }
}
