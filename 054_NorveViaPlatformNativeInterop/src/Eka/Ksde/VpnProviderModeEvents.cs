/*
 * Forwards VPN provider mode changes, carried as a VpnProviderMode value, from
 * IVpnProviderModeEvents to OnVpnProviderModeChangedEvent handlers. The event's add accessor
 * guards a one-time Subscribe call with the same flag that SetCleanupFunction sets. The callback
 * catches handler exceptions and returns true.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde 
{
	/// <summary>
	/// Handles events raised by VpnProviderMode.
	/// </summary>
	public partial class VpnProviderModeEvents	: IVpnProviderModeEvents
	{
		private unsafe CleanupFunctor* m_cleanupFunction;
		private int m_isSubscribed;

		internal unsafe VpnProviderModeEvents() 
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
		/// Throws NotSupportedException for every T. It is virtual, so a derived class may override
		/// it.
		/// </summary>
		public virtual T QueryInterface<T>() { throw new NotSupportedException(); }

		public delegate void OnVpnProviderModeChangedHandler(VpnProviderMode mode);
		private OnVpnProviderModeChangedHandler m_OnVpnProviderModeChangedHandler;
		
		/// <summary>
		/// Indicates that VPN provide mode changed.
		/// </summary>
		public event OnVpnProviderModeChangedHandler OnVpnProviderModeChangedEvent
		{
			add 
			{ 
				// lock(this) serialises add and remove with each other but not with the raise
				// method, which reads the field without taking the lock.
				lock (this) { m_OnVpnProviderModeChangedHandler = (OnVpnProviderModeChangedHandler)Delegate.Combine(m_OnVpnProviderModeChangedHandler, value); }
				if(Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)==0)
				{
					Subscribe();
				}
			}
			remove 
			{ 
				lock (this) { m_OnVpnProviderModeChangedHandler = (OnVpnProviderModeChangedHandler)Delegate.Remove(m_OnVpnProviderModeChangedHandler, value); }
			}
		}

		/// <summary>
		/// Dispatches event instances to event handlers.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public void raise_OnVpnProviderModeChangedEvent(VpnProviderMode mode)
		{
			// Every handler receives the same mode value. With no handlers the field is null and
			// the call does nothing.
			global::NorveVia.Platform.NativeInterop.Eka.Ksde.VpnProviderModeEvents.OnVpnProviderModeChangedHandler __OnVpnProviderModeChangedEvent = m_OnVpnProviderModeChangedHandler; 
			if (__OnVpnProviderModeChangedEvent != null)
			{
				__OnVpnProviderModeChangedEvent(mode);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool IVpnProviderModeEvents.OnVpnProviderModeChanged(VpnProviderMode mode)
		{
			 try { raise_OnVpnProviderModeChangedEvent(mode); }
			 catch(Exception exc) { NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc); }; 
			return true;
		}

		protected virtual void Subscribe()
		{
		}

		/// <summary>
		/// Cleanup runs whatever the disposing flag is. GC.SuppressFinalize follows only on the
		/// public Dispose path.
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
