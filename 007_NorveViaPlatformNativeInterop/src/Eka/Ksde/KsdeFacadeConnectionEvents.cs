// Ksde's facade connection sink, written as 054's KisFacadeConnectionEvents.cs (same members, the Ksde facade
// adapter), with the subscription the interop's factory table names (id 3115296136) and KsdeFacadeService takes.
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde 
{
	/// <summary>
	/// Handles the Ksde facade connection events.
	/// </summary>
	public partial class KsdeFacadeConnectionEvents	: IKsdeFacadeConnectionEvents
	{
		private unsafe CleanupFunctor* m_cleanupFunction;
		/// <summary>
		/// Both events share this one flag, so only the first add to either event calls Subscribe.
		/// </summary>
		private int m_isSubscribed;

		internal unsafe KsdeFacadeConnectionEvents() 
		{ 
			m_cleanupFunction = null;
			m_isSubscribed = 0;
		}

		internal unsafe void SetCleanupFunction(CleanupFunctor *cleanupFunction) 
		{ 
			m_cleanupFunction = cleanupFunction;
			// Sets the shared flag, so neither event will call Subscribe afterwards.
			m_isSubscribed = 1;
		}

		public virtual T QueryInterface<T>() { throw new NotSupportedException(); }

		public delegate void OnFacadeConnectedHandler(IKsdeFacadeAdapter facade);
		private OnFacadeConnectedHandler m_OnFacadeConnectedHandler;
		
		/// <summary>
		/// Indicates that the Ksde facade became available.
		/// </summary>
		public event OnFacadeConnectedHandler OnFacadeConnectedEvent
		{
			add 
			{ 
				lock (this) { m_OnFacadeConnectedHandler = (OnFacadeConnectedHandler)Delegate.Combine(m_OnFacadeConnectedHandler, value); }
				// If a handler was already added to OnFacadeDisconnectedEvent, the flag is already
				// 1 and Subscribe is skipped.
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
		public void raise_OnFacadeConnectedEvent(IKsdeFacadeAdapter facade)
		{
			// The local copy keeps a concurrent remove from emptying the delegate between the
			// check and the call.
			global::NorveVia.Platform.NativeInterop.Eka.Ksde.KsdeFacadeConnectionEvents.OnFacadeConnectedHandler __OnFacadeConnectedEvent = m_OnFacadeConnectedHandler; 
			if (__OnFacadeConnectedEvent != null)
			{
				__OnFacadeConnectedEvent(facade);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool IKsdeFacadeConnectionEvents.OnFacadeConnected(IKsdeFacadeAdapter facade)
		{
			 // Handler exceptions go to the central policy instead of reaching the native caller;
			 // true is returned either way.
			 try { raise_OnFacadeConnectedEvent(facade); }
			 catch(Exception exc) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc); }; 
			return true;
		}

		public delegate void OnFacadeDisconnectedHandler();
		private OnFacadeDisconnectedHandler m_OnFacadeDisconnectedHandler;
		
		/// <summary>
		/// Indicates that the Ksde facade is no longer available.
		/// </summary>
		public event OnFacadeDisconnectedHandler OnFacadeDisconnectedEvent
		{
			add 
			{ 
				lock (this) { m_OnFacadeDisconnectedHandler = (OnFacadeDisconnectedHandler)Delegate.Combine(m_OnFacadeDisconnectedHandler, value); }
				// Adding to either event counts as the first subscription for both.
				if(Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)==0)
				{
					Subscribe();
				}
			}
			remove 
			{ 
				// Removing every handler from both events leaves the flag at 1; Subscribe is not
				// called again.
				lock (this) { m_OnFacadeDisconnectedHandler = (OnFacadeDisconnectedHandler)Delegate.Remove(m_OnFacadeDisconnectedHandler, value); } 
			}
		}

		/// <summary>
		/// Dispatches event instances to event handlers.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public void raise_OnFacadeDisconnectedEvent()
		{
			global::NorveVia.Platform.NativeInterop.Eka.Ksde.KsdeFacadeConnectionEvents.OnFacadeDisconnectedHandler __OnFacadeDisconnectedEvent = m_OnFacadeDisconnectedHandler; 
			if (__OnFacadeDisconnectedEvent != null)
			{
				__OnFacadeDisconnectedEvent();
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool IKsdeFacadeConnectionEvents.OnFacadeDisconnected()
		{
			 // Same rule as on connect: the exception is passed to the policy and the result is
			 // always true.
			 try { raise_OnFacadeDisconnectedEvent(); }
			 catch(Exception exc) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc); }; 
			return true;
		}

		protected virtual void Subscribe()
		{
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Cleanup runs whether disposing is true or false.
			Cleanup();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    // Stand-in for the native side, as KisFacadeEvents.Release.cs: attaching a subscription to its source is the
    // native product's (a host that can't be had), so the subscription is only built here and the sink only lets
    // go of its cleanup pointer.
    public partial class KsdeFacadeConnectionEvents
    {
        private unsafe void Cleanup()
        {
            m_cleanupFunction = null;
        }
    }

    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3115296136u)]
    public sealed partial class KsdeFacadeConnectionEventsSubscription : KsdeFacadeConnectionEvents
    {
        unsafe internal KsdeFacadeConnectionEventsSubscription(global::eka.IObject* subscription, global::eka.IServiceLocator* serviceLocator)
        {
        }
    }
}
