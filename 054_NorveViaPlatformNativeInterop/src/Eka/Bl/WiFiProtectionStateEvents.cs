/*
 * Relays Wi-Fi Protection state changes from the IWiFiProtectionStateEvents callback to the
 * managed handlers of OnStateChangedEvent. The callback goes through raise_OnStateChangedEvent,
 * which invokes a snapshot of the handler list. A handler exception is passed to
 * NativeInteropExceptionPolicy instead of escaping to the native caller, and true is returned once
 * that call comes back.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorveVia.Platform.NativeInterop.Eka.Bl 
{
	/// <summary>
	/// Handles events raised by WiFiProtectionState.
	/// </summary>
	public partial class WiFiProtectionStateEvents	: IWiFiProtectionStateEvents
	{
		private unsafe CleanupFunctor* m_cleanupFunction;
		/// <summary>
		/// 0 until either SetCleanupFunction or the first added handler sets it to 1. Nothing here
		/// resets it, so removing every handler does not re-arm Subscribe.
		/// </summary>
		private int m_isSubscribed;

		internal unsafe WiFiProtectionStateEvents() 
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

		public delegate void OnStateChangedHandler(WiFiProtectionState state);
		private OnStateChangedHandler m_OnStateChangedHandler;
		
		/// <summary>
		/// Indicates the Wi-Fi Protection state was changed.
		/// </summary>
		public event OnStateChangedHandler OnStateChangedEvent
		{
			add 
			{ 
				lock (this) { m_OnStateChangedHandler = (OnStateChangedHandler)Delegate.Combine(m_OnStateChangedHandler, value); }
				// Only the caller that swaps 0 for 1 runs Subscribe. Concurrent adds therefore
				// trigger it once, and adds made after SetCleanupFunction never trigger it.
				if(Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)==0)
				{
					Subscribe();
				}
			}
			remove 
			{ 
				lock (this) { m_OnStateChangedHandler = (OnStateChangedHandler)Delegate.Remove(m_OnStateChangedHandler, value); }
			}
		}

		/// <summary>
		/// Dispatches event instances to event handlers.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public void raise_OnStateChangedEvent(WiFiProtectionState state)
		{
			// Reading the field once into a local means a concurrent remove cannot null the
			// delegate between the check and the call.
			global::NorveVia.Platform.NativeInterop.Eka.Bl.WiFiProtectionStateEvents.OnStateChangedHandler __OnStateChangedEvent = m_OnStateChangedHandler; 
			if (__OnStateChangedEvent != null)
			{
				__OnStateChangedEvent(state);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool IWiFiProtectionStateEvents.OnStateChanged(WiFiProtectionState state)
		{
			 try { raise_OnStateChangedEvent(state); }
			 catch(Exception exc) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc); }; 
			return true;
		}

		protected virtual void Subscribe()
		{
		}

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
