/*
 * Delivers task state transitions from IMonitoringTaskStateEvents.OnTaskStateChanged to .NET
 * handlers of OnTaskStateChangedEvent. Each transition carries the task name, the previous and
 * current state codes, the initiator and the initiator principal id. Handlers are kept in one
 * multicast delegate, updated under lock(this) and invoked from a snapshot, and their exceptions
 * go to NativeInteropExceptionPolicy. The first handler added calls Subscribe, unless
 * SetCleanupFunction has already set the flag.
 */
using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Exceptions;
using NorveVia.Platform.NativeInterop.Marshallers;
using NorveVia.Platform.NativeInterop.Marshallers.Containers;
using NorveVia.Platform.NativeInterop.Base;
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Threading;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{

public partial class MonitoringTaskStateEvents : IMonitoringTaskStateEvents
{
	unsafe internal MonitoringTaskStateEvents()
	{
		m_cleanupFunction = null;
		m_isSubscribed = 0;
	}

	unsafe internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
	{
		m_cleanupFunction = cleanupFunction;
		m_isSubscribed = 1;
	}

	public virtual T QueryInterface<T>()
	{
		throw new NotSupportedException();
	}

	public delegate void OnTaskStateChangedHandler(string taskName, uint previousState, uint currentState, uint initiator, IList<byte> initiatorPrincipalId);
	public event OnTaskStateChangedHandler OnTaskStateChangedEvent
	{
		add
		{
			// The lock makes the read-combine-write step atomic against concurrent adds and
			// removes. Raising reads the field without taking the lock.
			lock (this) { m_OnTaskStateChangedHandler = (OnTaskStateChangedHandler)Delegate.Combine(m_OnTaskStateChangedHandler, value); }
			// Subscribe runs only on the 0-to-1 transition. A later add, or any add after
			// SetCleanupFunction, skips it.
			if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
	        {
	            Subscribe();
	        }
		}
		remove
		{
			lock (this) { m_OnTaskStateChangedHandler = (OnTaskStateChangedHandler)Delegate.Remove(m_OnTaskStateChangedHandler, value); }
			GC.KeepAlive(this);
		}
	}

	public void raise_OnTaskStateChangedEvent(string taskName, uint previousState, uint currentState, uint initiator, IList<byte> initiatorPrincipalId)
	{
		// Taking a snapshot means a remove during the call cannot null the delegate after the
		// check.
		OnTaskStateChangedHandler local = m_OnTaskStateChangedHandler;
		if (local != null)
		{
			local(taskName, previousState, currentState, initiator, initiatorPrincipalId);
		}
		GC.KeepAlive(this);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	bool IMonitoringTaskStateEvents.OnTaskStateChanged(string taskName, uint previousState, uint currentState, uint initiator, IList<byte> initiatorPrincipalId)
	{
	    try
	    {
	        raise_OnTaskStateChangedEvent(taskName, previousState, currentState, initiator, initiatorPrincipalId);
	    }
	    catch (Exception ex)
	    {
	        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
	    }
		GC.KeepAlive(this);
		// True is returned after the handlers finish or their exception is processed.
		return true;
	}

	virtual protected void Subscribe() { }

	unsafe void Dispose_PartA()
	{
		EkaDispose();
	}

	virtual protected void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			EkaDispose();
		}
		else
		{
			EkaDispose();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private OnTaskStateChangedHandler m_OnTaskStateChangedHandler;
	unsafe private CleanupFunctor* m_cleanupFunction;
	private int m_isSubscribed;
}
}
