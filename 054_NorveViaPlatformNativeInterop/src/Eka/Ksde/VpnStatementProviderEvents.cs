/*
 * Carries acceptance-state changes for an IVpnStatement from the IVpnStatementProviderEvents
 * callback to OnAcceptanceStateChangedEvent handlers. The callback passes the statement to
 * raise_OnAcceptanceStateChangedEvent, which invokes a snapshot of the handler list. Handler
 * exceptions go to NativeInteropExceptionPolicy, and the callback then returns true. Adding the
 * first handler calls Subscribe once, unless SetCleanupFunction has already set the subscription
 * flag.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde 
{
	/// <summary>
	/// Handles events raised by IVpnStatementProvider.
	/// </summary>
	public partial class VpnStatementProviderEvents	: IVpnStatementProviderEvents
	{
		private unsafe CleanupFunctor* m_cleanupFunction;
		private int m_isSubscribed;

		/// <summary>
		/// Starts with no cleanup pointer and unsubscribed. Besides this constructor,
		/// SetCleanupFunction is the only writer of the pointer, and the add accessor's swap is the
		/// only other writer of the flag.
		/// </summary>
		internal unsafe VpnStatementProviderEvents() 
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

		public delegate void OnAcceptanceStateChangedHandler(IVpnStatement statement);
		private OnAcceptanceStateChangedHandler m_OnAcceptanceStateChangedHandler;
		
		/// <summary>
		/// Occures when acceptance state changed for given statement 
		/// 
		/// Thread affinity: Not a UI thread.
		/// </summary>
		public event OnAcceptanceStateChangedHandler OnAcceptanceStateChangedEvent
		{
			add 
			{ 
				lock (this) { m_OnAcceptanceStateChangedHandler = (OnAcceptanceStateChangedHandler)Delegate.Combine(m_OnAcceptanceStateChangedHandler, value); }
				if(Interlocked.CompareExchange(ref m_isSubscribed, 1, 0)==0)
				{
					Subscribe();
				}
			}
			remove 
			{ 
				lock (this) { m_OnAcceptanceStateChangedHandler = (OnAcceptanceStateChangedHandler)Delegate.Remove(m_OnAcceptanceStateChangedHandler, value); }
			}
		}

		/// <summary>
		/// Dispatches event instances to event handlers.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public void raise_OnAcceptanceStateChangedEvent(IVpnStatement statement)
		{
			global::NorveVia.Platform.NativeInterop.Eka.Ksde.VpnStatementProviderEvents.OnAcceptanceStateChangedHandler __OnAcceptanceStateChangedEvent = m_OnAcceptanceStateChangedHandler; 
			if (__OnAcceptanceStateChangedEvent != null)
			{
				// Handlers run synchronously on the thread that calls OnAcceptanceStateChanged, so
				// a slow handler delays that callback's return.
				__OnAcceptanceStateChangedEvent(statement);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool IVpnStatementProviderEvents.OnAcceptanceStateChanged(IVpnStatement statement)
		{
			 // The catch ends the whole dispatch, so handlers after the one that threw are skipped
			 // for this statement.
			 try { raise_OnAcceptanceStateChangedEvent(statement); }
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

		/// <summary>
		/// Runs Cleanup through the virtual Dispose(bool), so an override in a derived class takes
		/// part, and then suppresses finalization.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
