/*
 * Binds the product discovery profile to ThirdPartyUpdateScanStatistic, passing the product
 * discovery scan type and native profile name to ScanTaskBase.
 */
using NorveVia.Kis.UI.Services.Scan.Common;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Kis.UI.Services.Scan;

public sealed class ThirdPartyUpdateScanTask : ScanTaskBase<ThirdPartyUpdateScanStatistic>
{
    public ThirdPartyUpdateScanTask(ITaskManager taskManager, IActiveDisinfectionWatcher activeDisinfectionWatcher, ProfileStateCache profileStateCache)
        : base(ScanTaskType.ProductDiscoveryTaskType, ProfileNameConverter.NativeNameToString(ProfileName.ProductDiscoveryTask), taskManager, activeDisinfectionWatcher, profileStateCache, true)
    {
    }

    /// <summary>
    /// Returns a statistic bound to this task, whose IsRunning the statistic reads to compute
    /// CompletionPercent.
    /// </summary>
    protected override ThirdPartyUpdateScanStatistic CreateStatistic()
    {
        return new ThirdPartyUpdateScanStatistic(this);
    }
}
