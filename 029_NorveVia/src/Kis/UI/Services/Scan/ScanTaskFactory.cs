using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.Antimalware;
using NorveVia.Platform.UI.Services.Scan.Common;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Navigation;

namespace NorveVia.Kis.UI.Services.Scan;

/// <summary>
/// Kis's scan tasks: the platform's own, with nothing added.
/// </summary>
public sealed class ScanTaskFactory : ScanTaskFactoryBase
{
    public ScanTaskFactory(ITaskManager taskManager, IQueuedOdsTaskCheckerService queuedOdsTaskChecker, OptionalService<IThreatsInfoProvider> threatsInfoProvider, IActiveDisinfectionWatcher activeDisinfectionWatcher, ProductEvents productEvents, ProfileStateCache profileStateCache, IdleStateProvider idleStateProvider)
        : base(taskManager, queuedOdsTaskChecker, threatsInfoProvider, activeDisinfectionWatcher, productEvents, profileStateCache, idleStateProvider)
    {
    }
}
