/*
 * An IDispatcherExecutor that never runs the actions it receives. Each Execute method only traces
 * the call and then returns default, an already completed task, or a completed task holding
 * default. IsAvailable always reports true and VerifyThread always reports false. Cancellation
 * tokens, priorities and delays are ignored, so even delayed calls hand back a finished task at
 * once.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using System.Windows.Threading;
using NorveVia.UI.Core.Log;

namespace NorveVia.UI.Core.Threading
{
	public sealed class DisabledDispatcherExecutor : IDispatcherExecutor
	{
		private readonly ComponentTracer _tracer;
		
		public DisabledDispatcherExecutor()
		{
			// The tracer is obtained for this instance, so every traced call is attributed to this
			// executor.
			_tracer = ComponentTracer.Get(this);
		}

		public bool IsAvailable { get => true; }

		public event EventHandler IsAvailableChanged;

		/// <summary>
		/// Always false, so callers asking whether they are on the dispatcher thread are told they
		/// are not.
		/// </summary>
		public bool VerifyThread() => false;

		public void ExecuteSync(Action action, DispatcherPriority priority, CancellationToken cancellationToken)
		{
			_tracer.TraceMethodCall();
		}

		public TResult ExecuteSync<TResult>(Func<TResult> action, DispatcherPriority priority, CancellationToken cancellationToken)
		{
			_tracer.TraceMethodCall();
			// The action is discarded; the result is default, e.g. null for a reference type or 0
			// for int.
			return default;
		}

		public Task ExecuteAsync(Action action, DispatcherPriority priority, CancellationToken cancellationToken)
		{
			_tracer.TraceMethodCall();
			return Task.CompletedTask;
		}

		public Task<TResult> ExecuteAsync<TResult>(Func<TResult> action, DispatcherPriority priority, CancellationToken cancellationToken)
		{
			_tracer.TraceMethodCall();
			// Task.FromResult gives an already completed task, so awaiting it continues
			// synchronously with default.
			return Task.FromResult<TResult>(default);
		}

		public void ExecuteSync(Action action, CancellationToken cancellationToken)
		{
			_tracer.TraceMethodCall();
			return;
		}

		public TResult ExecuteSync<TResult>(Func<TResult> action, CancellationToken cancellationToken)
		{
			_tracer.TraceMethodCall();
			return default;
		}

		public Task ExecuteAsync(Action action, CancellationToken cancellationToken)
		{
			_tracer.TraceMethodCall();
			return Task.CompletedTask;
		}

		public Task<TResult> ExecuteAsync<TResult>(Func<TResult> action, CancellationToken cancellationToken)
		{
			_tracer.TraceMethodCall();
			return Task.FromResult<TResult>(default);
		}

		/// <summary>
		/// The delay is ignored as well; the returned task is complete before any delay could pass.
		/// </summary>
		public Task ExecuteAsyncWithDelay(Action action, TimeSpan delay, DispatcherPriority priority, CancellationToken cancellationToken)
		{
			_tracer.TraceMethodCall();
			return Task.CompletedTask;
		}

		public Task<TResult> ExecuteAsyncWithDelay<TResult>(Func<TResult> action, TimeSpan delay, DispatcherPriority priority, CancellationToken cancellationToken)
		{
			_tracer.TraceMethodCall();
			return Task.FromResult<TResult>(default);
		}

		public Task ExecuteAsyncWithDelay(Action action, TimeSpan delay, CancellationToken cancellationToken)
		{
			_tracer.TraceMethodCall();
			return Task.CompletedTask;
		}

		public Task<TResult> ExecuteAsyncWithDelay<TResult>(Func<TResult> action, TimeSpan delay, CancellationToken cancellationToken)
		{
			_tracer.TraceMethodCall();
			return Task.FromResult<TResult>(default);
		}
	}
}
