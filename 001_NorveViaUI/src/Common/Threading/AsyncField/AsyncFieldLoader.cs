using System;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Common.Threading.AsyncField
{
    /// <summary>
    /// Loads a field of a controller in the background through its retriever: a cached value is
    /// returned at once, a miss starts a load that notifies the controller when the value is there.
    /// The kis backup's icon and display-type providers derive from it (the restore tool has the
    /// same loader under its own namespace).
    /// </summary>
    public abstract class AsyncFieldLoader<TController, TValue>
    {
        private readonly IAsyncFieldRetriever<TController, TValue> _retriever;
        private readonly ComponentTracer _tracer;

        protected AsyncFieldLoader(IAsyncFieldRetriever<TController, TValue> retriever)
        {
            Guard.ArgumentIsNotNull(retriever);

            _retriever = retriever;
            _tracer = ComponentTracer.Get("Backup", source: this, useSourceType: false);
        }

        /// <summary>
        /// Returns the cached value if there is one; otherwise whatever TryGetCachedValue put out,
        /// and starts a background load, so each miss starts a new task.
        /// </summary>
        public TValue GetValue(TController item)
        {
            if (!_retriever.TryGetCachedValue(item, out var value))
            {
                Task.Factory.StartNew(RetrieveValueAndNotifyController, item, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default);
            }

            return value;
        }

        private void RetrieveValueAndNotifyController(object itemContext)
        {
            Guard.ArgumentIsInstanceOfType<TController>(itemContext, paramName: nameof(itemContext));

            var item = (TController)itemContext;
            _retriever.CoerceItem(item);

            try
            {
                _retriever.RetrieveValue(item);
                _retriever.NotifyController(item);
            }
            catch (Exception)
            {
                // A failed load is traced; the controller is not notified for this item.
                _tracer.TraceWarning($"failed to get value for {item}");
            }
        }
    }
}
