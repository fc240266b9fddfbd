using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.UI.Services.Scan.Common;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Services.Scan;

/// <summary>
/// Kis's scan task manager: the platform's scan list over Kis's task factory.
/// </summary>
public sealed class ScanTaskManager : ScanTaskManagerBase
{
    public ScanTaskManager(
        ScanTaskFactory scanTaskFactory,
        ITaskManager taskManager,
        ProductEvents productEvents,
        IActiveDisinfectionWatcher activeDisinfectionWatcher,
        ProductType productType,
        IProductFeaturesProvider productFeatures)
        : base(scanTaskFactory, taskManager, productEvents, activeDisinfectionWatcher, productType, productFeatures)
    {
    }
}
