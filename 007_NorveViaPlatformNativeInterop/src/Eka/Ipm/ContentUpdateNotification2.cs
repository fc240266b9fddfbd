/*
 * Bridges native content-update callbacks to the OnContentUpdatedEvent .NET event. The native side
 * calls OnContentUpdated through IContentUpdateNotification2 with a content type id and an
 * IContentArray, and both go unchanged to every handler. Handler exceptions are passed to
 * NativeInteropExceptionPolicy, and true is returned whether or not a handler failed.
 * IIpmService2.SubscribeToContentUpdates is typed to return this class.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
	// Ipm : ContentUpdateNotification2

	public partial class ContentUpdateNotification2 : IContentUpdateNotification2
	{
		public delegate void OnContentUpdatedHandler(uint contentTypeId, IContentArray contentArray);

		private OnContentUpdatedHandler m_OnContentUpdatedHandler;

		private unsafe CleanupFunctor* m_cleanupFunction;

		private int m_isSubscribed;

		internal unsafe ContentUpdateNotification2()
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

		public event OnContentUpdatedHandler OnContentUpdatedEvent
		{
			add
			{
				lock (this) { m_OnContentUpdatedHandler = (OnContentUpdatedHandler)System.Delegate.Combine(m_OnContentUpdatedHandler, value); }
				if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
				{
					Subscribe();
				}
			}
			remove
			{
				lock (this) { m_OnContentUpdatedHandler = (OnContentUpdatedHandler)System.Delegate.Remove(m_OnContentUpdatedHandler, value); }
			}
		}


		[System.Runtime.CompilerServices.SpecialName]
		public void raise_OnContentUpdatedEvent(uint contentTypeId, IContentArray contentArray)
		{
			// The delegate is copied to a local before the null test, so a concurrent remove that
			// empties the list cannot leave a null between the test and the call.
			OnContentUpdatedHandler onContentUpdatedHandler = m_OnContentUpdatedHandler;
			if (onContentUpdatedHandler != null)
			{
				onContentUpdatedHandler(contentTypeId, contentArray);
			}
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		bool IContentUpdateNotification2.OnContentUpdated(uint contentTypeId, IContentArray contentArray)
		{
			try
			{
				raise_OnContentUpdatedEvent(contentTypeId, contentArray);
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
			abtp();
		}

		/// <summary>
		/// Both branches make the same abtp call, so the flag does not change what happens.
		/// </summary>
		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				abtp();
				return;
			}
			abtp();
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
