using System;
using System.Threading;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
public partial class ServiceSettingsEvents : IServiceSettingsEvents
{
	/// <summary>
	/// Handlers receive the service name and the settings payload passed in from native code.
	/// </summary>
	public delegate void OnSettingsChangedHandler(String serviceName, EkaStruct ekaStruct);

	private OnSettingsChangedHandler m_OnSettingsChangedHandler;

	private unsafe CleanupFunctor* m_cleanupFunction;

	private int m_isSubscribed;

	public event OnSettingsChangedHandler OnSettingsChangedEvent
	{
		add
		{
			OnSettingsChangedHandler currentHandler = m_OnSettingsChangedHandler;
			OnSettingsChangedHandler previousHandler;
			do
			{
				previousHandler = currentHandler;
				currentHandler = Interlocked.CompareExchange(ref m_OnSettingsChangedHandler,
					(OnSettingsChangedHandler) Delegate.Combine(previousHandler, value), previousHandler);
			}
			while (!ReferenceEquals(currentHandler, previousHandler));
			
			// Only the first add flips the flag from 0 to 1, so Subscribe runs at most once even
			// if several handlers are added concurrently.
			if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
			{
				// Subscribes to events if this is the first time subscription
				Subscribe();
			}
		}
		remove
		{
			// Removing the last handler leaves the subscription flag at 1, so a later add does not
			// subscribe again.
			OnSettingsChangedHandler currentHandler = m_OnSettingsChangedHandler;
			OnSettingsChangedHandler previousHandler;
			do
			{
				previousHandler = currentHandler;
				currentHandler = Interlocked.CompareExchange(ref m_OnSettingsChangedHandler,
					(OnSettingsChangedHandler) Delegate.Remove(previousHandler, value), previousHandler);
			}
			while (!ReferenceEquals(currentHandler, previousHandler));
			
			// Ensures that the current object will not be gc'ed until event unsubscribing
			GC.KeepAlive(this);
		}
	}

	[SpecialName]
	public void raise_OnSettingsChangedEvent(String serviceName, EkaStruct ekaStruct)
	{
		// Copying to a local means a concurrent remove that nulls the field cannot cause a null
		// invocation between the check and the call.
		OnSettingsChangedHandler temporaryHandler = m_OnSettingsChangedHandler;
		
		if (temporaryHandler != null)
		{
			temporaryHandler(serviceName, ekaStruct);
		}
		
		// Ensures that the current object will not be gc'ed until event raising is in progress
		GC.KeepAlive(this);
	}

	unsafe internal ServiceSettingsEvents()
	{
		m_OnSettingsChangedHandler = null;
		
		m_cleanupFunction = null;
		
		m_isSubscribed = 0;
	}

	/// <summary>
	/// Marking the object as subscribed here means a later first add will not call Subscribe again.
	/// </summary>
	unsafe internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
	{
		m_cleanupFunction      = cleanupFunction;
		m_isSubscribed         = 1;
	}

	public virtual T QueryInterface<T>()
	{
		throw new NotSupportedException();
	}

	/// <summary>
	/// Exceptions from managed handlers are handed to the interop policy rather than thrown into
	/// native code, and the result is always true.
	/// </summary>
	unsafe bool IServiceSettingsEvents.OnSettingsChanged(String serviceName, EkaStruct ekaStruct)
	{
		try
		{
			raise_OnSettingsChangedEvent(serviceName, ekaStruct);

		}
		catch (Exception e)
		{
			NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
		}
		
		// Ensures that the current object will not be gc'ed until return from native code is in progress
        GC.KeepAlive(this);
		return true;
	}

	protected virtual void Subscribe()
	{
	}

	/// <summary>
	/// Both branches unsubscribe, so disposing explicitly and finalizing take the same path.
	/// </summary>
	protected virtual unsafe void Dispose(bool isExplicitlyDispose)
	{
		if (isExplicitlyDispose)
		{
			Unsubscribe();
		}
		else
		{
			Unsubscribe();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		// Calling of the Dispose method indicates that the native counterpart has calling Release.
		// It means that there is no need to call native Release later since this may cause an AccessViolationException.
		GC.SuppressFinalize(this);
		
		// Ensures that the current object will not be gc'ed until Dispose method is in progress
		GC.KeepAlive(this);
	}
}
}
