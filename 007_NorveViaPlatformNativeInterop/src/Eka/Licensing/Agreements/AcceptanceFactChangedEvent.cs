/*
 * Forwards IAcceptanceFactChangedEvent.OnAcceptanceFactChanged callbacks, each carrying one
 * AcceptanceFact, to .NET handlers of OnAcceptanceFactChangedEvent. The handler field is changed
 * under lock(this) and raised from a snapshot. Handler exceptions go to
 * NativeInteropExceptionPolicy, and the callback then returns true. The Exception alias pins the
 * catch clause to System.Exception.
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
using Exception = System.Exception;

namespace NorveVia.Platform.NativeInterop.Eka.Licensing.Agreements
{

public partial class AcceptanceFactChangedEvent : IAcceptanceFactChangedEvent
{
	unsafe internal AcceptanceFactChangedEvent()
	{
		m_cleanupFunction = null;
		m_isSubscribed = 0;
	}

	/// <summary>
	/// Setting the subscribed flag here means the first added handler will not call Subscribe.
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

	public delegate void OnAcceptanceFactChangedHandler(AcceptanceFact changedFact);
	public event OnAcceptanceFactChangedHandler OnAcceptanceFactChangedEvent
	{
		add
		{
			// The combine happens under the lock. A null value leaves the field unchanged.
			lock (this) { m_OnAcceptanceFactChangedHandler = (OnAcceptanceFactChangedHandler)Delegate.Combine(m_OnAcceptanceFactChangedHandler, value); }
			// The 0-to-1 change happens once per instance, so Subscribe is called at most once
			// here.
			if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
	        {
	            Subscribe();
	        }
		}
		remove
		{
			lock (this) { m_OnAcceptanceFactChangedHandler = (OnAcceptanceFactChangedHandler)Delegate.Remove(m_OnAcceptanceFactChangedHandler, value); }
			GC.KeepAlive(this);
		}
	}

	public void raise_OnAcceptanceFactChangedEvent(AcceptanceFact changedFact)
	{
		// The snapshot guards against a concurrent remove emptying the field mid-call.
		OnAcceptanceFactChangedHandler local = m_OnAcceptanceFactChangedHandler;
		if (local != null)
		{
			local(changedFact);
		}
		GC.KeepAlive(this);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	bool IAcceptanceFactChangedEvent.OnAcceptanceFactChanged(AcceptanceFact changedFact)
	{
	    try
	    {
	        raise_OnAcceptanceFactChangedEvent(changedFact);
	    }
	    catch (Exception ex)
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
		// Dispose(true) runs EkaDispose before finalization is suppressed.
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

	private OnAcceptanceFactChangedHandler m_OnAcceptanceFactChangedHandler;
	unsafe private CleanupFunctor* m_cleanupFunction;
	private int m_isSubscribed;
}
}
