/*
 * Answers whether a task name is a queued ODS task by asking an optional native checker, and
 * traces each answer.
 */
using NorveVia.Kis.UI.Services.Scan;
using NorveVia.Platform.NativeInterop.Eka.Product.Bl;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kart.UI.Services.Scan
{
    public sealed class QueuedOdsTaskChecker : IQueuedOdsTaskCheckerService
    {
        private readonly OptionalService<IQueuedOdsTaskChecker> _queuedOdsTaskChecker;

        public QueuedOdsTaskChecker(OptionalService<IQueuedOdsTaskChecker> queuedOdsTaskChecker) =>
            _queuedOdsTaskChecker = queuedOdsTaskChecker.EnsureArgumentIsNotNull(nameof(queuedOdsTaskChecker));

        #region IQueuedOdsTaskCheckerService

        public bool IsQueuedOdsTask(string taskName)
        {
            // When the optional checker is unavailable the answer is false; the short-circuit
            // keeps ServiceInstance from being read in that case.
            bool result = _queuedOdsTaskChecker.IsAvailable && _queuedOdsTaskChecker.ServiceInstance.IsQueuedOdsTask(taskName);
            Tracer.TraceMethodInfo($"is task {taskName} queued: {(result ? "yes" : "no")}");
            return result;
        }

        #endregion IQueuedOdsTaskCheckerService

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("Scan");
    }
}
