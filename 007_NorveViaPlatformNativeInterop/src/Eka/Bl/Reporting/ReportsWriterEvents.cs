/*
 * Turns three parameterless native callbacks from IReportsWriterEvents into .NET events: reports
 * updated, statistics updated and reports cleared. Each event has its own multicast delegate
 * field. Each callback calls its raise_ method, which invokes a snapshot of that field, and the
 * callback passes handler exceptions to NativeInteropExceptionPolicy and returns true. All three
 * events share one m_isSubscribed flag, so Subscribe runs once for the first handler added to any
 * of them, not once per event.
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

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Reporting
{

public partial class ReportsWriterEvents : IReportsWriterEvents
{
	unsafe internal ReportsWriterEvents()
	{
		m_cleanupFunction = null;
		m_isSubscribed = 0;
	}

	/// <summary>
	/// Setting the shared flag here suppresses Subscribe for all three events.
	/// </summary>
	unsafe internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
	{
		m_cleanupFunction = cleanupFunction;
		m_isSubscribed = 1;
	}

	public virtual T QueryInterface<T>()
	{
		throw new NotSupportedException();
	}

	public delegate void OnReportsUpdatedHandler();
	public event OnReportsUpdatedHandler OnReportsUpdatedEvent
	{
		add
		{
			// lock(this) serializes this combine with adds and removes on all three events,
			// because they all lock the same object.
			lock (this) { m_OnReportsUpdatedHandler = (OnReportsUpdatedHandler)Delegate.Combine(m_OnReportsUpdatedHandler, value); }
			// Only the first add across the three events wins this exchange. Adding to
			// OnStatisticsUpdatedEvent after OnReportsUpdatedEvent does not call Subscribe again.
			if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
	        {
	            Subscribe();
	        }
		}
		remove
		{
			lock (this) { m_OnReportsUpdatedHandler = (OnReportsUpdatedHandler)Delegate.Remove(m_OnReportsUpdatedHandler, value); }
			GC.KeepAlive(this);
		}
	}

	public void raise_OnReportsUpdatedEvent()
	{
		// The local copy means a remove on another thread cannot null the field between the check
		// and the call.
		OnReportsUpdatedHandler local = m_OnReportsUpdatedHandler;
		if (local != null)
		{
			local();
		}
		GC.KeepAlive(this);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	bool IReportsWriterEvents.OnReportsUpdated()
	{
	    try
	    {
	        raise_OnReportsUpdatedEvent();
	    }
	    catch (System.Exception ex)
	    {
	        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
	    }
		GC.KeepAlive(this);
		// True is marshalled as a one-byte boolean once the handlers ran or their exception was
		// processed.
		return true;
	}

	public delegate void OnStatisticsUpdatedHandler();
	public event OnStatisticsUpdatedHandler OnStatisticsUpdatedEvent
	{
		add
		{
			lock (this) { m_OnStatisticsUpdatedHandler = (OnStatisticsUpdatedHandler)Delegate.Combine(m_OnStatisticsUpdatedHandler, value); }
			if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
	        {
	            Subscribe();
	        }
		}
		remove
		{
			// Removing a handler leaves the subscribed flag at 1. Removing a delegate that was
			// never added leaves the field unchanged.
			lock (this) { m_OnStatisticsUpdatedHandler = (OnStatisticsUpdatedHandler)Delegate.Remove(m_OnStatisticsUpdatedHandler, value); }
			GC.KeepAlive(this);
		}
	}

	public void raise_OnStatisticsUpdatedEvent()
	{
		OnStatisticsUpdatedHandler local = m_OnStatisticsUpdatedHandler;
		if (local != null)
		{
			local();
		}
		GC.KeepAlive(this);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	bool IReportsWriterEvents.OnStatisticsUpdated()
	{
	    try
	    {
	        raise_OnStatisticsUpdatedEvent();
	    }
	    catch (System.Exception ex)
	    {
	        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
	    }
		GC.KeepAlive(this);
		return true;
	}

	public delegate void OnReportsClearedHandler();
	public event OnReportsClearedHandler OnReportsClearedEvent
	{
		add
		{
			lock (this) { m_OnReportsClearedHandler = (OnReportsClearedHandler)Delegate.Combine(m_OnReportsClearedHandler, value); }
			if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
	        {
	            Subscribe();
	        }
		}
		remove
		{
			lock (this) { m_OnReportsClearedHandler = (OnReportsClearedHandler)Delegate.Remove(m_OnReportsClearedHandler, value); }
			GC.KeepAlive(this);
		}
	}

	public void raise_OnReportsClearedEvent()
	{
		OnReportsClearedHandler local = m_OnReportsClearedHandler;
		if (local != null)
		{
			local();
		}
		GC.KeepAlive(this);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	bool IReportsWriterEvents.OnReportsCleared()
	{
	    try
	    {
	        raise_OnReportsClearedEvent();
	    }
	    catch (System.Exception ex)
	    {
	        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
	    }
		GC.KeepAlive(this);
		return true;
	}

	virtual protected void Subscribe() { }

	unsafe void Dispose_PartA()
	{
		EkaDispose();
	}

	virtual protected void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
	{
		// Both branches call EkaDispose, so the result does not depend on disposing.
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
		// Requests that the runtime skip finalization, since disposal has already run.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private OnReportsUpdatedHandler m_OnReportsUpdatedHandler;
	private OnStatisticsUpdatedHandler m_OnStatisticsUpdatedHandler;
	private OnReportsClearedHandler m_OnReportsClearedHandler;
	unsafe private CleanupFunctor* m_cleanupFunction;
	private int m_isSubscribed;
}
}
