/*
 * Forwards parameterless AntiBanner state-change callbacks from IKisAntiBannerStateEvents to
 * OnStateChangedEvent subscribers. Handler exceptions are caught and handed to
 * NativeInteropExceptionPolicy. Adding a handler may call Subscribe once, guarded by the same flag
 * that SetCleanupFunction sets.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade 
{
	/// <summary>
	/// Handles events raised by KisAntiBannerState.
	/// </summary>
	public partial class KisAntiBannerStateEvents	: IKisAntiBannerStateEvents
	{
		private unsafe CleanupFunctor* m_cleanupFunction;
		private int m_isSubscribed;

		internal unsafe KisAntiBannerStateEvents() 
		{ 
			m_cleanupFunction = null;
			m_isSubscribed = 0;
		}

		internal unsafe void SetCleanupFunction(CleanupFunctor *cleanupFunction) 
		{ 
			m_cleanupFunction = cleanupFunction;
			m_isSubscribed = 1;
		}

		/// <summary>
		/// Any type argument throws NotSupportedException, and no interface lookup is done at this
		/// level.
		/// </summary>
		public virtual T QueryInterface<T>() { throw new NotSupportedException(); }

		public delegate void OnStateChangedHandler();
		private OnStateChangedHandler m_OnStateChangedHandler;
		
		/// <summary>
		/// Indicates the AntiBanner state was changed.
		/// </summary>
		public event OnStateChangedHandler OnStateChangedEvent
		{
			add 
			{ 
				// Combine and Remove return new delegates rather than changing the old one. The
				// lock makes the read-modify-write of the field atomic against other add and
				// remove calls.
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
		public void raise_OnStateChangedEvent()
		{
			global::NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.KisAntiBannerStateEvents.OnStateChangedHandler __OnStateChangedEvent = m_OnStateChangedHandler; 
			if (__OnStateChangedEvent != null)
			{
				__OnStateChangedEvent();
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool IKisAntiBannerStateEvents.OnStateChanged()
		{
			 // If one handler throws, the multicast call stops there, so handlers later in the
			 // list miss this change. The exception goes to NativeInteropExceptionPolicy rather
			 // than to the native caller.
			 try { raise_OnStateChangedEvent(); }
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
