using System;
using System.Threading;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	public partial class LicenseChangedAsyncEvents : ILicenseChangedAsyncEvents
	{
		/// <summary>
		/// prevInfo carries the earlier license info as an Option, so it may be absent on a first
		/// notification.
		/// </summary>
		public delegate void OnLicenseInfoChangedAsyncHandler(CheckInfo licInfo, Option<CheckInfo> prevInfo);

		private OnLicenseInfoChangedAsyncHandler m_OnLicenseInfoChangedAsyncHandler;

		private unsafe CleanupFunctor* m_cleanupFunction;

		private int m_isSubscribed;

		public event OnLicenseInfoChangedAsyncHandler OnLicenseInfoChangedAsyncEvent
		{
			add
			{
				lock (this) { m_OnLicenseInfoChangedAsyncHandler =
					(OnLicenseInfoChangedAsyncHandler) Delegate.Combine(m_OnLicenseInfoChangedAsyncHandler, value); }
			
				// The compare-exchange from 0 to 1 lets only one concurrent first add call
				// Subscribe.
				if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
				{
					// Subscribes to events if this is the first time subscription
					Subscribe();
				}
			}
			remove
			{
				lock (this) { m_OnLicenseInfoChangedAsyncHandler =
					(OnLicenseInfoChangedAsyncHandler) Delegate.Remove(m_OnLicenseInfoChangedAsyncHandler, value); }
			
				// Ensures that the current object will not be gc'ed until event unsubscribing
				GC.KeepAlive(this);
			}
		}

		[SpecialName]
		public void raise_OnLicenseInfoChangedAsyncEvent(CheckInfo licInfo, Option<CheckInfo> prevInfo)
		{
			// Reading the delegate once keeps the null check and the invocation on the same
			// instance.
			OnLicenseInfoChangedAsyncHandler temporaryHandler = m_OnLicenseInfoChangedAsyncHandler;
		
			if (temporaryHandler != null)
			{
				temporaryHandler(licInfo, prevInfo);
			}
		
			// Ensures that the current object will not be gc'ed until event raising is in progress
			GC.KeepAlive(this);
		}

		unsafe internal LicenseChangedAsyncEvents()
		{
			m_cleanupFunction = null;
		
			m_isSubscribed = 0;
		}

		/// <summary>
		/// Setting the flag to 1 prevents a later first add from calling Subscribe a second time.
		/// </summary>
		unsafe internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
		{
			m_cleanupFunction      = cleanupFunction;
			m_isSubscribed         = 1;
		}

		public virtual T QueryInterface<T>()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Handler exceptions are not allowed to reach native code; the call always reports true.
		/// </summary>
		unsafe bool ILicenseChangedAsyncEvents.OnLicenseInfoChangedAsync(CheckInfo licInfo, Option<CheckInfo> prevInfo)
		{
			try
			{
				raise_OnLicenseInfoChangedAsyncEvent(licInfo, prevInfo);

			}
			catch (Exception e)
			{
				NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
			}
		
			// Ensures that the current object will not be gc'ed until return from native code is in progress
			GC.KeepAlive(this);
			return true;
		}

		protected virtual void Subscribe()
		{
		}

		/// <summary>
		/// Unsubscribe runs whether the call comes from Dispose or from finalization.
		/// </summary>
		protected virtual unsafe void Dispose(bool isExplicitlyDispose)
		{
			if (isExplicitlyDispose)
			{
				Unsubscribe();
			}
			else
			{
				Unsubscribe();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Calling of the Dispose method indicates that the native counterpart has calling Release.
			// It means that there is no need to call native Release later since this may cause an AccessViolationException.
			GC.SuppressFinalize(this);
		
			// Ensures that the current object will not be gc'ed until Dispose method is in progress
			GC.KeepAlive(this);
		}
	}
}
