using System;
using System.Threading;

using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.FileSystem;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Threading
{
	public sealed class DedicatedStaThreadExecutor : IDisposable
	{
		private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Core);

		private Func<object> _request;
		private Exception _exception;
		private object _result;
		private bool _disposed;

		private readonly Thread _thread;
		private readonly ManualResetEvent _shutdownEvent = new ManualResetEvent(false);
		private readonly AutoResetEvent _actionRequestEvent = new AutoResetEvent(false);
		private readonly AutoResetEvent _actionCompletedEvent = new AutoResetEvent(false);
		private readonly object _locker = new object();

		public DedicatedStaThreadExecutor()
		{
			_thread = new Thread(ThreadFunction)
			          {
				          IsBackground = true
			          };
			_thread.SetApartmentState(ApartmentState.STA);
			// The thread gets only a weak reference, so a running loop does not keep an undisposed
			// executor alive and the finalizer can still run.
			_thread.Start(new WeakReference<DedicatedStaThreadExecutor>(this));
		}

		public void ExecuteAction(Action action, bool disableWow64FsRedirection = false)
		{
			Execute<object>(() =>
			                {
				                action();
				                return null;
			                }, disableWow64FsRedirection);
		}

		public T Execute<T>(Func<T> function, bool disableWow64FsRedirection = false)
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(GetType().FullName);
			}

			// A call made from the worker thread itself runs inline; posting it to the queue would
			// wait on an event that only this thread can set.
			if (_thread == Thread.CurrentThread)
			{
				using (new DisableWow64FsRedirection(disableWow64FsRedirection))
				{
					return function();
				}
			}

			// The lock keeps callers one at a time, so _request, _result and _exception belong to
			// a single call between the request and the completion signal.
			lock (_locker)
			{
				_request = () =>
				           {
					           using (new DisableWow64FsRedirection(disableWow64FsRedirection))
					           {
						           return function();
					           }
				           };
				_exception = null;

				_actionRequestEvent.Set();
				_actionCompletedEvent.WaitOne();

				if (_exception != null)
				{
					// The worker's exception is wrapped, so callers see an AggregateException and
					// not the original type.
					throw new AggregateException(_exception);
				}

				// A null result gives default(T), so a value type gets its zero value and avoids a
				// failed unbox.
				if (_result == null)
				{
					return default(T);
				}

				return (T)_result;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#region Private

		private void Dispose(bool disposing)
		{
			if (_disposed)
			{
				return;
			}

			if (_thread.IsAlive)
			{
				// Only signals the loop to stop; Dispose does not wait for the thread to exit, and
				// calls after this throw ObjectDisposedException.
				_shutdownEvent.Set();
				if (!disposing)
				{
					Tracer.TraceError("DedicatedStaThreadExecutor was not disposed");
				}
			}

			_disposed = true;
		}

		~DedicatedStaThreadExecutor()
		{
			Dispose(false);
		}

		private static void ThreadFunction(object obj)
		{
			var weakInstance = (WeakReference<DedicatedStaThreadExecutor>)obj;
			if (!weakInstance.TryGetTarget(out DedicatedStaThreadExecutor instance))
				return;

			WaitHandle[] handles = new WaitHandle[] { instance._shutdownEvent, instance._actionRequestEvent };
			while (true)
			{
				int i = WaitHandle.WaitAny(handles);
				// Index 0 is the shutdown event, which comes first in the handle array; the loop
				// also ends once the executor has been collected.
				if ((i == 0) || !weakInstance.TryGetTarget(out instance))
					return;

				try
				{
					instance._result = instance._request();
				}
				catch (Exception e)
				{
					instance._exception = e;
				}
				finally
				{
					// Set in finally so a waiting caller is released even when the request throws.
					instance._actionCompletedEvent.Set();
				}
			}
		}
		#endregion
	}
}
