/*
 * Bridges two parameterless native callbacks, OnAdvancedDisinfectionStartRequested and
 * OnAdvancedDisinfectionStarted, to managed events with matching names. Both events share one
 * m_isSubscribed flag, so only the first add across either event can trigger Subscribe(); a later
 * add to the other event does not. Each native entry raises its event and hands any exception to
 * NativeInteropExceptionPolicy instead of propagating it to the caller, then returns true.
 * GC.KeepAlive calls keep the instance reachable until the end of each accessor and callback.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
public partial class AdvancedDisinfectionEvents : IAdvancedDisinfectionEvents
{
public delegate void OnAdvancedDisinfectionStartRequestedHandler();
public delegate void OnAdvancedDisinfectionStartedHandler();
private OnAdvancedDisinfectionStartRequestedHandler m_OnAdvancedDisinfectionStartRequestedHandler;
private OnAdvancedDisinfectionStartedHandler m_OnAdvancedDisinfectionStartedHandler;
unsafe CleanupFunctor* m_cleanupFunction;
/// <summary>
/// Shared by both events: one compare-exchange from 0 to 1 guards a single Subscribe() call for the
/// whole instance.
/// </summary>
int m_isSubscribed;
internal unsafe AdvancedDisinfectionEvents()
{
m_cleanupFunction = null;
m_isSubscribed = 0;
}
internal unsafe void SetCleanupFunction(CleanupFunctor*  cleanupFunction)
{
    m_cleanupFunction = cleanupFunction;
    m_isSubscribed = 1;
}
public virtual T QueryInterface<T>()
 {
    throw new System.NotSupportedException();
}
public event OnAdvancedDisinfectionStartRequestedHandler OnAdvancedDisinfectionStartRequestedEvent
{
    add
    {
        // Delegate.Combine builds a new invocation list; taking the lock keeps two simultaneous
        // adds from losing one of the handlers.
        lock (this) { m_OnAdvancedDisinfectionStartRequestedHandler= (OnAdvancedDisinfectionStartRequestedHandler)Delegate.Combine(m_OnAdvancedDisinfectionStartRequestedHandler, value); }
        if(0== System.Threading.Interlocked.CompareExchange(ref m_isSubscribed,1,0))
        {
            Subscribe();
        }

    }
    remove
    {
        lock (this) { m_OnAdvancedDisinfectionStartRequestedHandler= (OnAdvancedDisinfectionStartRequestedHandler)Delegate.Remove(m_OnAdvancedDisinfectionStartRequestedHandler, value); }
        GC.KeepAlive(this);
    }
}

[SpecialName]
public void raise_OnAdvancedDisinfectionStartRequestedEvent ()
{
// Reading the field once into a local gives a stable snapshot, so a handler removed mid-raise is
// still called this time.
OnAdvancedDisinfectionStartRequestedHandler l_handler = m_OnAdvancedDisinfectionStartRequestedHandler;
if ((Delegate) l_handler != null)
{
l_handler();
}
GC.KeepAlive(this);

}

[return: MarshalAs (UnmanagedType.U1)]
bool IAdvancedDisinfectionEvents.OnAdvancedDisinfectionStartRequested()
{
try
{
raise_OnAdvancedDisinfectionStartRequestedEvent();
}
catch(Exception l_error)
{
NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(l_error);
}
GC.KeepAlive(this);

// The result is marshalled as a one-byte value (U1). True is also returned after a handler
// exception has been passed to the policy.
return true;
}

public event OnAdvancedDisinfectionStartedHandler OnAdvancedDisinfectionStartedEvent
{
    add
    {
        lock (this) { m_OnAdvancedDisinfectionStartedHandler= (OnAdvancedDisinfectionStartedHandler)Delegate.Combine(m_OnAdvancedDisinfectionStartedHandler, value); }
        if(0== System.Threading.Interlocked.CompareExchange(ref m_isSubscribed,1,0))
        {
            Subscribe();
        }

    }
    remove
    {
        lock (this) { m_OnAdvancedDisinfectionStartedHandler= (OnAdvancedDisinfectionStartedHandler)Delegate.Remove(m_OnAdvancedDisinfectionStartedHandler, value); }
        GC.KeepAlive(this);
    }
}

[SpecialName]
public void raise_OnAdvancedDisinfectionStartedEvent ()
{
OnAdvancedDisinfectionStartedHandler l_handler = m_OnAdvancedDisinfectionStartedHandler;
if ((Delegate) l_handler != null)
{
l_handler();
}
GC.KeepAlive(this);

}

[return: MarshalAs (UnmanagedType.U1)]
bool IAdvancedDisinfectionEvents.OnAdvancedDisinfectionStarted()
{
try
{
raise_OnAdvancedDisinfectionStartedEvent();
}
catch(Exception l_error)
{
NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(l_error);
}
GC.KeepAlive(this);

return true;
}

protected virtual void Subscribe ()
{
}

protected virtual void Dispose ([MarshalAs (UnmanagedType.U1)] bool disposing)
{
if (disposing)
{
acqq();
}
else
{
acqq();
}
}

public void Dispose ()
{
Dispose(true);
GC.SuppressFinalize(this);
GC.KeepAlive(this);
}
}
}
