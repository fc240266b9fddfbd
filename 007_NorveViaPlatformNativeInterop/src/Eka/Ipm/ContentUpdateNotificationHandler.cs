/*
 * Bridges two native callbacks to .NET events: OnContentUpdated delivers one EkaStruct with an
 * isDefault flag, and OnContentArrayUpdated delivers a list of EkaStruct. Each interface method
 * raises its event, hands any handler exception to NativeInteropExceptionPolicy and returns true.
 * Both events share one m_isSubscribed flag, so Subscribe runs once for the whole object, on the
 * first add to either event. It never runs if SetCleanupFunction ran first.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
	// Ipm : ContentUpdateNotificationHandler

	public partial class ContentUpdateNotificationHandler : IContentUpdateNotificationHandler
	{
		public delegate void OnContentUpdatedHandler(NorveVia.Platform.NativeInterop.Details.EkaStruct content, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isDefault);

		private OnContentUpdatedHandler m_OnContentUpdatedHandler;

		public delegate void OnContentArrayUpdatedHandler(System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Details.EkaStruct> content);

		private OnContentArrayUpdatedHandler m_OnContentArrayUpdatedHandler;

		private unsafe CleanupFunctor* m_cleanupFunction;

		/// <summary>
		/// Shared by both events: once OnContentUpdatedEvent has had its first handler, a first
		/// handler for OnContentArrayUpdatedEvent finds 1 and does not call Subscribe again.
		/// </summary>
		private int m_isSubscribed;

		internal unsafe ContentUpdateNotificationHandler()
		{
			m_cleanupFunction = null;
			m_isSubscribed = 0;
		}

		/// <summary>
		/// Sets the flag to 1 directly, so later adds to either event skip Subscribe.
		/// </summary>
		internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
		{
			m_cleanupFunction = cleanupFunction;
			m_isSubscribed = 1;
		}

		/// <summary>
		/// Throws NotSupportedException for every T, so this class answers no interface query
		/// itself.
		/// </summary>
		public virtual T QueryInterface<T>()
		{
			throw new System.NotSupportedException();
		}

		public event OnContentUpdatedHandler OnContentUpdatedEvent
		{
			add
			{
				// The lock on this serialises changes to the delegate. Delegate.Combine builds a
				// new list, so adding the same handler twice makes it run twice per callback.
				lock (this) { m_OnContentUpdatedHandler = (OnContentUpdatedHandler)System.Delegate.Combine(m_OnContentUpdatedHandler, value); }
				if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
				{
					Subscribe();
				}
			}
			remove
			{
				// Delegate.Remove drops the last matching occurrence and leaves the list unchanged
				// if the handler was never added; m_isSubscribed is not reset.
				lock (this) { m_OnContentUpdatedHandler = (OnContentUpdatedHandler)System.Delegate.Remove(m_OnContentUpdatedHandler, value); }
			}
		}


		[System.Runtime.CompilerServices.SpecialName]
		public void raise_OnContentUpdatedEvent(NorveVia.Platform.NativeInterop.Details.EkaStruct content, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isDefault)
		{
			OnContentUpdatedHandler onContentUpdatedHandler = m_OnContentUpdatedHandler;
			if (onContentUpdatedHandler != null)
			{
				onContentUpdatedHandler(content, isDefault);
			}
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		bool IContentUpdateNotificationHandler.OnContentUpdated(NorveVia.Platform.NativeInterop.Details.EkaStruct content, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isDefault)
		{
			// A throwing handler stops the remaining handlers in the invocation list for this
			// callback, because the exception leaves the multicast call at once.
			try
			{
				raise_OnContentUpdatedEvent(content, isDefault);
			}
			catch (System.Exception ex)
			{
				NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
			}
			return true;
		}

		public event OnContentArrayUpdatedHandler OnContentArrayUpdatedEvent
		{
			add
			{
				lock (this) { m_OnContentArrayUpdatedHandler = (OnContentArrayUpdatedHandler)System.Delegate.Combine(m_OnContentArrayUpdatedHandler, value); }
				if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
				{
					Subscribe();
				}
			}
			remove
			{
				lock (this) { m_OnContentArrayUpdatedHandler = (OnContentArrayUpdatedHandler)System.Delegate.Remove(m_OnContentArrayUpdatedHandler, value); }
			}
		}


		[System.Runtime.CompilerServices.SpecialName]
		public void raise_OnContentArrayUpdatedEvent(System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Details.EkaStruct> content)
		{
			OnContentArrayUpdatedHandler onContentArrayUpdatedHandler = m_OnContentArrayUpdatedHandler;
			if (onContentArrayUpdatedHandler != null)
			{
				onContentArrayUpdatedHandler(content);
			}
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		bool IContentUpdateNotificationHandler.OnContentArrayUpdated(System.Collections.Generic.IList<NorveVia.Platform.NativeInterop.Details.EkaStruct> content)
		{
			try
			{
				raise_OnContentArrayUpdatedEvent(content);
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
			abtn();
		}

		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				abtn();
				return;
			}
			abtn();
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
