/*
 * Relays settings changes for on-demand tasks from IOnDemandTaskConfigEvents.OnTaskSettingsChanged
 * to .NET handlers of OnTaskSettingsChangedEvent. Each change carries a TaskDescriptor, its
 * OnDemandTaskConfig and the initiator principal id. Handler updates are serialized with
 * lock(this), and raising invokes a snapshot of the delegate. Handler exceptions are handed to
 * NativeInteropExceptionPolicy, and Subscribe is called on the first add only while m_isSubscribed
 * is still 0.
 */
using NorveVia.Platform.NativeInterop;
using NativeLayouts;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager;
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

public partial class OnDemandTaskConfigEvents : IOnDemandTaskConfigEvents
{
	unsafe internal OnDemandTaskConfigEvents()
	{
		m_cleanupFunction = null;
		m_isSubscribed = 0;
	}

	/// <summary>
	/// Storing the pointer also sets the flag to 1, which stops the add accessor from calling
	/// Subscribe afterwards.
	/// </summary>
	unsafe internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
	{
		m_cleanupFunction = cleanupFunction;
		m_isSubscribed = 1;
	}

	public virtual T QueryInterface<T>()
	{
		// Every T throws unless a derived class overrides this.
		throw new NotSupportedException();
	}

	public delegate void OnTaskSettingsChangedHandler(TaskDescriptor taskDescriptor, OnDemandTaskConfig config, IList<byte> initiatorPrincipalId);
	public event OnTaskSettingsChangedHandler OnTaskSettingsChangedEvent
	{
		add
		{
			// The combine happens under the lock. With no earlier handler, Delegate.Combine
			// returns value itself.
			lock (this) { m_OnTaskSettingsChangedHandler = (OnTaskSettingsChangedHandler)Delegate.Combine(m_OnTaskSettingsChangedHandler, value); }
			if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
	        {
	            Subscribe();
	        }
		}
		remove
		{
			// Delegate.Remove of the last handler yields null, so raising then does nothing.
			lock (this) { m_OnTaskSettingsChangedHandler = (OnTaskSettingsChangedHandler)Delegate.Remove(m_OnTaskSettingsChangedHandler, value); }
			GC.KeepAlive(this);
		}
	}

	public void raise_OnTaskSettingsChangedEvent(TaskDescriptor taskDescriptor, OnDemandTaskConfig config, IList<byte> initiatorPrincipalId)
	{
		OnTaskSettingsChangedHandler local = m_OnTaskSettingsChangedHandler;
		if (local != null)
		{
			local(taskDescriptor, config, initiatorPrincipalId);
		}
		GC.KeepAlive(this);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	bool IOnDemandTaskConfigEvents.OnTaskSettingsChanged(TaskDescriptor taskDescriptor, OnDemandTaskConfig config, IList<byte> initiatorPrincipalId)
	{
	    try
	    {
	        raise_OnTaskSettingsChangedEvent(taskDescriptor, config, initiatorPrincipalId);
	    }
	    catch (Exception ex)
	    {
	        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
	    }
		GC.KeepAlive(this);
		// Reports true once handling and any exception processing are complete.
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

	private OnTaskSettingsChangedHandler m_OnTaskSettingsChangedHandler;
	unsafe private CleanupFunctor* m_cleanupFunction;
	private int m_isSubscribed;
}
}
