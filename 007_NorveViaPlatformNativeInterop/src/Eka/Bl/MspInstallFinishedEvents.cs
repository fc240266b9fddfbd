/*
 * Bridges a native install-finished callback to a managed event. Native code calls
 * IMspInstallFinishedEvents.OnMspInstallFinished, which raises OnMspInstallFinishedEvent with the
 * result code. Handlers are combined and removed under a lock on the instance. The first add
 * triggers Subscribe() at most once through an atomic flag, and SetCleanupFunction sets that same
 * flag, so a later add does not subscribe again. Dispose calls ReleaseNativeResources in either
 * mode.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	public partial class MspInstallFinishedEvents : IMspInstallFinishedEvents
	{
		public delegate void OnMspInstallFinishedHandler(int mspInstallResult);

		private OnMspInstallFinishedHandler m_OnMspInstallFinishedHandler;

		private unsafe CleanupFunctor* m_cleanupFunction;

		private int m_isSubscribed;

		public event OnMspInstallFinishedHandler OnMspInstallFinishedEvent
		{
			add
			{
				lock (this) { m_OnMspInstallFinishedHandler = (OnMspInstallFinishedHandler)Delegate.Combine(m_OnMspInstallFinishedHandler, value); }
				// Only the add that flips m_isSubscribed from 0 to 1 calls Subscribe; removing
				// every handler never resets the flag, so re-adding later does not subscribe
				// again.
				if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
				{
					Subscribe();
				}
			}
			remove
			{
				lock (this) { m_OnMspInstallFinishedHandler = (OnMspInstallFinishedHandler)Delegate.Remove(m_OnMspInstallFinishedHandler, value); }
				GC.KeepAlive(this);
			}
		}

		internal unsafe MspInstallFinishedEvents()
		{
			m_cleanupFunction = null;
			m_isSubscribed = 0;
		}

		internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
		{
			m_cleanupFunction = cleanupFunction;
			m_isSubscribed = 1;
		}

		public virtual T QueryInterface<T>()
		{
			throw new NotSupportedException();
		}

		[SpecialName]
		public void raise_OnMspInstallFinishedEvent(int mspInstallResult)
		{
			OnMspInstallFinishedHandler onMspInstallFinishedHandler = m_OnMspInstallFinishedHandler;
			onMspInstallFinishedHandler?.Invoke(mspInstallResult);
			GC.KeepAlive(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool IMspInstallFinishedEvents.OnMspInstallFinished(int mspInstallResult)
		{
			// Handler exceptions go to NativeInteropExceptionPolicy instead of crossing back into
			// native code, and true is returned whether or not a handler threw.
			try
			{
				raise_OnMspInstallFinishedEvent(mspInstallResult);
			}
			catch (Exception exception)
			{
				NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exception);
			}
			GC.KeepAlive(this);
			return true;
		}

		protected virtual void Subscribe()
		{
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseNativeResources();
				return;
			}
			ReleaseNativeResources();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
