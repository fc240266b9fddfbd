/*
 * Returns a cached value at once. On a cache miss it returns whatever TryGetCachedValue left in
 * value and starts a background task that calls RetrieveValue and then NotifyController for the
 * item, so the caller learns of the value later through that notification.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using NorveVia.Pure.RestoreTool.Common.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Pure.RestoreTool.Common.Threading.AsyncField
{
	public abstract class AsyncFieldLoader<TController, TValue>
	{
		private readonly IAsyncFieldRetriever<TController, TValue> _retriever;
		private readonly ComponentTracer _tracer;

		protected AsyncFieldLoader(IAsyncFieldRetriever<TController, TValue> retriever)
		{
			Guard.ArgumentIsNotNull(retriever);

			_retriever = retriever;
			_tracer = ComponentTracer.Get(TraceComponents.Backup, source: this, useSourceType: false);
		}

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
			Guard.ArgumentIsInstanceOfType<TController>(itemContext, nameof(itemContext));

			var item = (TController)itemContext;
			// CoerceItem runs outside the try block, so an exception it throws is not traced here
			// and ends the task.
			_retriever.CoerceItem(item);

			try
			{
				_retriever.RetrieveValue(item);
				_retriever.NotifyController(item);
			}
			catch (Exception)
			{
				// If retrieval or notification throws, only a warning is traced, and the
				// controller may never be notified.
				_tracer.TraceWarning($"failed to get value for {item}");
			}
		}
	}
}
