/*
 * Passes AntiTracking state changes, carried as a single bool, from IKisAntiTrackingStateEvents to
 * OnStateChangedEvent handlers. Handler exceptions are routed to NativeInteropExceptionPolicy. The
 * first handler added triggers Subscribe once, unless SetCleanupFunction has already marked the
 * instance subscribed.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade 
{
	/// <summary>
	/// Handles events raised by KisAntiTrackingState.
	/// </summary>
	public partial class KisAntiTrackingStateEvents	: IKisAntiTrackingStateEvents
	{
		private unsafe CleanupFunctor* m_cleanupFunction;
		private int m_isSubscribed;

		internal unsafe KisAntiTrackingStateEvents() 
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

		/// <summary>
		/// UnmanagedType.U1 marshals the bool as a one-byte value rather than the four-byte Win32
		/// BOOL default.
		/// </summary>
		public delegate void OnStateChangedHandler([MarshalAs(UnmanagedType.U1)]bool param_0);
		private OnStateChangedHandler m_OnStateChangedHandler;
		
		/// <summary>
		/// Indicates the AntiTracking state was changed.
		/// </summary>
		public event OnStateChangedHandler OnStateChangedEvent
		{
			add 
			{ 
				lock (this) { m_OnStateChangedHandler = (OnStateChangedHandler)Delegate.Combine(m_OnStateChangedHandler, value); }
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
		public void raise_OnStateChangedEvent([MarshalAs(UnmanagedType.U1)]bool param_0)
		{
			global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.KisAntiTrackingStateEvents.OnStateChangedHandler __OnStateChangedEvent = m_OnStateChangedHandler; 
			if (__OnStateChangedEvent != null)
			{
				__OnStateChangedEvent(param_0);
			}
		}

		/// <summary>
		/// The result is also marshalled as one byte. It is true whenever the policy call returns,
		/// whether or not a handler threw.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool IKisAntiTrackingStateEvents.OnStateChanged([MarshalAs(UnmanagedType.U1)]bool param_0)
		{
			 try { raise_OnStateChangedEvent(param_0); }
			 catch(Exception exc) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc); }; 
			return true;
		}

		protected virtual void Subscribe()
		{
		}

		/// <summary>
		/// The disposing argument does not change what runs: Cleanup is called on every path.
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
