/*
 * Delivers Kis.Facade availability changes from IKisFacadeConnectionEvents to two managed events.
 * OnFacadeConnectedEvent carries the IKisFacadeAdapter that became available, and
 * OnFacadeDisconnectedEvent carries nothing. Both events share one subscription flag, so the first
 * handler added to either of them calls Subscribe and later adds to the other do not. Each
 * callback routes handler exceptions to NativeInteropExceptionPolicy and then returns true.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde 
{
	/// <summary>
	/// Handles events raised by Kis.
	/// </summary>
	public partial class KisFacadeConnectionEvents	: IKisFacadeConnectionEvents
	{
		private unsafe CleanupFunctor* m_cleanupFunction;
		/// <summary>
		/// Shared by both events and by SetCleanupFunction; it never goes back to 0 after
		/// construction.
		/// </summary>
		private int m_isSubscribed;

		internal unsafe KisFacadeConnectionEvents() 
		{ 
			m_cleanupFunction = null;
			m_isSubscribed = 0;
		}

		internal unsafe void SetCleanupFunction(CleanupFunctor *cleanupFunction) 
		{ 
			m_cleanupFunction = cleanupFunction;
			m_isSubscribed = 1;
		}

		public virtual T QueryInterface<T>() { throw new NotSupportedException(); }

		public delegate void OnFacadeConnectedHandler(IKisFacadeAdapter facade);
		private OnFacadeConnectedHandler m_OnFacadeConnectedHandler;
		
		/// <summary>
		/// Indicates that Kis.Facade became available.
		/// </summary>
		public event OnFacadeConnectedHandler OnFacadeConnectedEvent
		{
			add 
			{ 
				lock (this) { m_OnFacadeConnectedHandler = (OnFacadeConnectedHandler)Delegate.Combine(m_OnFacadeConnectedHandler, value); }
				// Example: adding a connected handler first flips 0 to 1 and calls Subscribe. A
				// disconnected handler added later finds 1 in its own add accessor and skips
				// Subscribe.
				if(Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)==0)
				{
					Subscribe();
				}
			}
			remove 
			{ 
				lock (this) { m_OnFacadeConnectedHandler = (OnFacadeConnectedHandler)Delegate.Remove(m_OnFacadeConnectedHandler, value); }
			}
		}

		/// <summary>
		/// Dispatches event instances to event handlers.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public void raise_OnFacadeConnectedEvent(IKisFacadeAdapter facade)
		{
			global::NorveVia.Platform.NativeInterop.Eka.Ksde.KisFacadeConnectionEvents.OnFacadeConnectedHandler __OnFacadeConnectedEvent = m_OnFacadeConnectedHandler; 
			if (__OnFacadeConnectedEvent != null)
			{
				// The adapter reference is passed unchanged to every handler, in the order they
				// were added. A null value from the caller is not checked here.
				__OnFacadeConnectedEvent(facade);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool IKisFacadeConnectionEvents.OnFacadeConnected(IKisFacadeAdapter facade)
		{
			 try { raise_OnFacadeConnectedEvent(facade); }
			 catch(Exception exc) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc); }; 
			return true;
		}

		public delegate void OnFacadeDisconnectedHandler();
		private OnFacadeDisconnectedHandler m_OnFacadeDisconnectedHandler;
		
		/// <summary>
		/// Indicates that Kis.Facade is no longer available.
		/// </summary>
		public event OnFacadeDisconnectedHandler OnFacadeDisconnectedEvent
		{
			add 
			{ 
				lock (this) { m_OnFacadeDisconnectedHandler = (OnFacadeDisconnectedHandler)Delegate.Combine(m_OnFacadeDisconnectedHandler, value); }
				if(Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)==0)
				{
					Subscribe();
				}
			}
			remove 
			{ 
				lock (this) { m_OnFacadeDisconnectedHandler = (OnFacadeDisconnectedHandler)Delegate.Remove(m_OnFacadeDisconnectedHandler, value); }
			}
		}

		/// <summary>
		/// Dispatches event instances to event handlers.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public void raise_OnFacadeDisconnectedEvent()
		{
			global::NorveVia.Platform.NativeInterop.Eka.Ksde.KisFacadeConnectionEvents.OnFacadeDisconnectedHandler __OnFacadeDisconnectedEvent = m_OnFacadeDisconnectedHandler; 
			if (__OnFacadeDisconnectedEvent != null)
			{
				// Handlers run synchronously on the thread that calls OnFacadeDisconnected. The
				// class keeps no connection state, so a disconnect is dispatched whether or not a
				// connect came first.
				__OnFacadeDisconnectedEvent();
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool IKisFacadeConnectionEvents.OnFacadeDisconnected()
		{
			 try { raise_OnFacadeDisconnectedEvent(); }
			 catch(Exception exc) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc); }; 
			return true;
		}

		protected virtual void Subscribe()
		{
		}

		/// <summary>
		/// Ignores disposing and calls Cleanup on both the explicit and any other path.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			Cleanup();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
