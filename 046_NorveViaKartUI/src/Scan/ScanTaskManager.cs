/*
 * Kart's scan task manager hands all its dependencies to ScanTaskManagerBase and also keeps the
 * ScanTaskFactory, so it can expose typed malware and vulnerability scan tasks. Each read of
 * either property calls the factory's GetOrCreate method instead of reading a field here. Callers
 * therefore get whatever instance the factory returns.
 */
using NorveVia.Kart.UI.Scan.Services;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.UI.Services.Scan.Common;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kart.UI.Scan;

public sealed class ScanTaskManager : ScanTaskManagerBase
{
    private readonly ScanTaskFactory _scanTaskFactory;

    public ScanTaskManager(
        ScanTaskFactory scanTaskFactory,
        ITaskManager taskManager,
        ProductEvents productEvents,
        IActiveDisinfectionWatcher activeDisinfectionWatcher,
        ProductType productType,
        IProductFeaturesProvider productFeatures)
        : base(scanTaskFactory, taskManager, productEvents, activeDisinfectionWatcher, productType, productFeatures)
    {
        _scanTaskFactory = Guard.EnsureArgumentIsNotNull(scanTaskFactory);
    }

    public MalwareScanTask MalwareScanTask => _scanTaskFactory.GetOrCreateMalwareScanTask();

    public VulnerabilityScanTask VulnerabilityScanTask => _scanTaskFactory.GetOrCreateVulnerabilityScanTask();
}
