/*
 * Turns native license-change callbacks into a .NET event. The native side calls
 * OnProductReservedLicenseChanged through IReservedLicenseChangedEvents, which raises
 * OnProductReservedLicenseChangedEvent with the new and previous CheckInfo. Handler exceptions go
 * to NativeInteropExceptionPolicy, and true is returned either way. m_isSubscribed lets Subscribe
 * run at most once, on the first handler added, and not at all if SetCleanupFunction has already
 * set the flag.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Licensing
{
	// Bl/Licensing : ReservedLicenseChangedEvents

	public partial class ReservedLicenseChangedEvents : IReservedLicenseChangedEvents
	{
		public delegate void OnProductReservedLicenseChangedHandler(CheckInfo licInfo, CheckInfo prevInfo);

		private OnProductReservedLicenseChangedHandler m_OnProductReservedLicenseChangedHandler;

		private unsafe CleanupFunctor* m_cleanupFunction;

		/// <summary>
		/// Stays 0 until the first add or SetCleanupFunction, then is 1; nothing in this class sets
		/// it back, even after every handler is removed.
		/// </summary>
		private int m_isSubscribed;

		internal unsafe ReservedLicenseChangedEvents()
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
			throw new System.NotSupportedException();
		}

		public event OnProductReservedLicenseChangedHandler OnProductReservedLicenseChangedEvent
		{
			add
			{
				lock (this) { m_OnProductReservedLicenseChangedHandler = (OnProductReservedLicenseChangedHandler)System.Delegate.Combine(m_OnProductReservedLicenseChangedHandler, value); }
				// This runs after the lock is released, and the compare-exchange lets only one of
				// several racing adds see 0. For example, if two threads add at once, one flips 0
				// to 1 and calls Subscribe, and the other sees 1 and skips it.
				if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
				{
					Subscribe();
				}
			}
			remove
			{
				lock (this) { m_OnProductReservedLicenseChangedHandler = (OnProductReservedLicenseChangedHandler)System.Delegate.Remove(m_OnProductReservedLicenseChangedHandler, value); }
			}
		}


		[System.Runtime.CompilerServices.SpecialName]
		public void raise_OnProductReservedLicenseChangedEvent(CheckInfo licInfo, CheckInfo prevInfo)
		{
			OnProductReservedLicenseChangedHandler onProductReservedLicenseChangedHandler = m_OnProductReservedLicenseChangedHandler;
			if (onProductReservedLicenseChangedHandler != null)
			{
				onProductReservedLicenseChangedHandler(licInfo, prevInfo);
			}
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		bool IReservedLicenseChangedEvents.OnProductReservedLicenseChanged(CheckInfo licInfo, CheckInfo prevInfo)
		{
			try
			{
				raise_OnProductReservedLicenseChangedEvent(licInfo, prevInfo);
			}
			catch (System.Exception ex)
			{
				NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
			}
			return true;
		}

		protected virtual void Subscribe()
		{
		}

		private void Destroy()
		{
			absx();
		}

		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				absx();
				return;
			}
			absx();
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
