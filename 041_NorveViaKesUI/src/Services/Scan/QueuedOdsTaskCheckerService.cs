/*
 * Answers whether a named task is queued by delegating to an optional IQueuedOdsTaskChecker,
 * treats a missing checker as not queued, and logs every answer under the Scan tracer.
 */
using JetBrains.Annotations;
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Platform.NativeInterop.Eka.Product.Bl;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kes.UI.Services.Scan;

internal sealed class QueuedOdsTaskCheckerService : IQueuedOdsTaskCheckerService
{
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("Scan");

    private readonly OptionalService<IQueuedOdsTaskChecker> _queuedOdsTaskChecker;

    public QueuedOdsTaskCheckerService(OptionalService<IQueuedOdsTaskChecker> queuedOdsTaskChecker)
    {
        Guard.ArgumentIsNotNull(queuedOdsTaskChecker);
        _queuedOdsTaskChecker = queuedOdsTaskChecker;
    }

    public bool IsQueuedOdsTask([UsedImplicitly] string taskName)
    {
        // ServiceInstance is read only when IsAvailable is true, so a missing checker yields false
        // without any call.
        bool isQueued = _queuedOdsTaskChecker.IsAvailable
                        && _queuedOdsTaskChecker.ServiceInstance.IsQueuedOdsTask(taskName);
        
        Tracer.TraceInformation($"{nameof(IQueuedOdsTaskChecker)} replied that task {taskName} is {(isQueued ? string.Empty : "not ")}queued.");
        return isQueued;
    }
}
