using System;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.UI.Services.Scan.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Navigation;

namespace NorveVia.Kart.UI.Scan.Services;

/// <summary>
/// Kart's scan tasks: the platform's, and the malware scan, made once on first request.
/// </summary>
public sealed class ScanTaskFactory : ScanTaskFactoryBase
{
    private readonly Lazy<MalwareScanTask> _malwareScan;

    public ScanTaskFactory(ITaskManager taskManager, IQueuedOdsTaskCheckerService queuedOdsTaskChecker, OptionalService<IThreatsInfoProvider> threatsInfoProvider, IActiveDisinfectionWatcher activeDisinfectionWatcher, ProductEvents productEvents, ProfileStateCache profileStateCache, IdleStateProvider idleStateProvider)
        : base(taskManager, queuedOdsTaskChecker, threatsInfoProvider, activeDisinfectionWatcher, productEvents, profileStateCache, idleStateProvider)
    {
        _malwareScan = new Lazy<MalwareScanTask>(() => new MalwareScanTask(_taskManager, _queuedOdsTaskChecker, _threatsInfoProvider, _activeDisinfectionWatcher, _productEvents, _idleStateProvider));
    }

    public MalwareScanTask GetOrCreateMalwareScanTask() => _malwareScan.Value;
}
