/*
 * Notifies OnKisLicenseChangedEvent subscribers when the IKisLicenseEvents callback reports a
 * licence change, with no data carried along. Handler exceptions are caught and sent to
 * NativeInteropExceptionPolicy before the callback returns true.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde 
{
	/// <summary>
	/// Handles events raised by Kis.
	/// </summary>
	public partial class KisLicenseEvents	: IKisLicenseEvents
	{
		private unsafe CleanupFunctor* m_cleanupFunction;
		private int m_isSubscribed;

		internal unsafe KisLicenseEvents() 
		{ 
			m_cleanupFunction = null;
			m_isSubscribed = 0;
		}

		/// <summary>
		/// Stores the pointer and marks the instance subscribed, so handlers added afterwards never
		/// call Subscribe. If this is called after the first add, the flag is already 1 and only
		/// the pointer changes.
		/// </summary>
		internal unsafe void SetCleanupFunction(CleanupFunctor *cleanupFunction) 
		{ 
			m_cleanupFunction = cleanupFunction;
			m_isSubscribed = 1;
		}

		public virtual T QueryInterface<T>() { throw new NotSupportedException(); }

		public delegate void OnKisLicenseChangedHandler();
		private OnKisLicenseChangedHandler m_OnKisLicenseChangedHandler;
		
		/// <summary>
		/// Indicates the licence was changed.
		/// </summary>
		public event OnKisLicenseChangedHandler OnKisLicenseChangedEvent
		{
			add 
			{ 
				lock (this) { m_OnKisLicenseChangedHandler = (OnKisLicenseChangedHandler)Delegate.Combine(m_OnKisLicenseChangedHandler, value); }
				if(Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)==0)
				{
					Subscribe();
				}
			}
			remove 
			{ 
				// Removing a handler that was never added, or null, leaves the list unchanged.
				// Removing the last handler sets the field to null, which the raise method treats
				// as no subscribers.
				lock (this) { m_OnKisLicenseChangedHandler = (OnKisLicenseChangedHandler)Delegate.Remove(m_OnKisLicenseChangedHandler, value); }
			}
		}

		/// <summary>
		/// Dispatches event instances to event handlers.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public void raise_OnKisLicenseChangedEvent()
		{
			global::NorveVia.Platform.NativeInterop.Eka.Ksde.KisLicenseEvents.OnKisLicenseChangedHandler __OnKisLicenseChangedEvent = m_OnKisLicenseChangedHandler; 
			if (__OnKisLicenseChangedEvent != null)
			{
				__OnKisLicenseChangedEvent();
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool IKisLicenseEvents.OnKisLicenseChanged()
		{
			 try { raise_OnKisLicenseChangedEvent(); }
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
