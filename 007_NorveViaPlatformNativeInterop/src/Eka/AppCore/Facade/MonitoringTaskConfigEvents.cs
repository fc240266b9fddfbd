/*
 * Receives task-settings-change callbacks through IMonitoringTaskConfigEvents and passes them to
 * .NET handlers of OnTaskSettingsChangedEvent. OnTaskSettingsChanged calls
 * raise_OnTaskSettingsChangedEvent, which invokes a snapshot of the handler delegate, and any
 * handler exception goes to NativeInteropExceptionPolicy. SetCleanupFunction and the add accessor
 * share m_isSubscribed, so Subscribe runs at most once per instance.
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

public partial class MonitoringTaskConfigEvents : IMonitoringTaskConfigEvents
{
	unsafe internal MonitoringTaskConfigEvents()
	{
		m_cleanupFunction = null;
		m_isSubscribed = 0;
	}

	/// <summary>
	/// Setting the flag here means a later first add will not call Subscribe.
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

	public delegate void OnTaskSettingsChangedHandler(string taskName, MonitoringTaskConfig config, IList<byte> initiatorPrincipalId);
	public event OnTaskSettingsChangedHandler OnTaskSettingsChangedEvent
	{
		add
		{
			// This is a lock-free update. If another thread replaced the delegate between the read
			// and the exchange, CompareExchange returns that newer delegate, which differs from
			// prior, and the loop combines again against it.
			OnTaskSettingsChangedHandler current = m_OnTaskSettingsChangedHandler, prior;
			do
			{
				prior = current;
				current = Interlocked.CompareExchange(ref m_OnTaskSettingsChangedHandler, (OnTaskSettingsChangedHandler)Delegate.Combine(prior, value), prior);
			} while (!ReferenceEquals(current, prior));
			// Only the add that moves the flag from 0 to 1 calls Subscribe. Removing every handler
			// does not reset it.
			if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
	        {
	            Subscribe();
	        }
		}
		remove
		{
			OnTaskSettingsChangedHandler current = m_OnTaskSettingsChangedHandler, prior;
			do
			{
				prior = current;
				current = Interlocked.CompareExchange(ref m_OnTaskSettingsChangedHandler, (OnTaskSettingsChangedHandler)Delegate.Remove(prior, value), prior);
			} while (!ReferenceEquals(current, prior));
			GC.KeepAlive(this);
		}
	}

	public void raise_OnTaskSettingsChangedEvent(string taskName, MonitoringTaskConfig config, IList<byte> initiatorPrincipalId)
	{
		// The field is read once, so a concurrent remove that empties the list cannot null it
		// between the check and the call.
		OnTaskSettingsChangedHandler local = m_OnTaskSettingsChangedHandler;
		if (local != null)
		{
			local(taskName, config, initiatorPrincipalId);
		}
		GC.KeepAlive(this);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	bool IMonitoringTaskConfigEvents.OnTaskSettingsChanged(string taskName, MonitoringTaskConfig config, IList<byte> initiatorPrincipalId)
	{
	    try
	    {
	        raise_OnTaskSettingsChangedEvent(taskName, config, initiatorPrincipalId);
	    }
	    catch (Exception ex)
	    {
	        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
	    }
		GC.KeepAlive(this);
		// This is reached after the handlers ran or their exception was processed, and true is
		// marshalled as a one-byte boolean.
		return true;
	}

	virtual protected void Subscribe() { }

	unsafe void Dispose_PartA()
	{
		EkaDispose();
	}

	virtual protected void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
	{
		// Either value of disposing ends in EkaDispose.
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

	private OnTaskSettingsChangedHandler m_OnTaskSettingsChangedHandler;
	unsafe private CleanupFunctor* m_cleanupFunction;
	private int m_isSubscribed;
}
}
