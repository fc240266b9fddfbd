/*
 * Delivers balloon queue callbacks from native code to managed handlers.
 * OnBalloonQueueNotEmptyEvent carries no data, and OnBalloonsRemovedByTagEvent passes the toastTag
 * string through unchanged. Each event keeps its own delegate field, but both share
 * m_isSubscribed, so Subscribe() runs on the first add to either one. The accessors call it at
 * most once per instance. Native callbacks pass handler exceptions to NativeInteropExceptionPolicy
 * and report true.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
public partial class BalloonQueueEvents : IBalloonQueueEvents
{
public delegate void OnBalloonQueueNotEmptyHandler();
public delegate void OnBalloonsRemovedByTagHandler(string toastTag);
private OnBalloonQueueNotEmptyHandler m_OnBalloonQueueNotEmptyHandler;
private OnBalloonsRemovedByTagHandler m_OnBalloonsRemovedByTagHandler;
unsafe CleanupFunctor* m_cleanupFunction;
/// <summary>
/// Holds 0 or 1; the compare-exchange means two threads adding at once still produce a single
/// Subscribe() call.
/// </summary>
int m_isSubscribed;
internal unsafe BalloonQueueEvents()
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
public event OnBalloonQueueNotEmptyHandler OnBalloonQueueNotEmptyEvent
{
    add
    {
        lock (this) { m_OnBalloonQueueNotEmptyHandler= (OnBalloonQueueNotEmptyHandler)Delegate.Combine(m_OnBalloonQueueNotEmptyHandler, value); }
        if(0== System.Threading.Interlocked.CompareExchange(ref m_isSubscribed,1,0))
        {
            Subscribe();
        }

    }
    remove
    {
        // Removing a handler that was never added leaves the list unchanged, since Delegate.Remove
        // returns the source when nothing matches.
        lock (this) { m_OnBalloonQueueNotEmptyHandler= (OnBalloonQueueNotEmptyHandler)Delegate.Remove(m_OnBalloonQueueNotEmptyHandler, value); }
        GC.KeepAlive(this);
    }
}

[SpecialName]
public void raise_OnBalloonQueueNotEmptyEvent ()
{
OnBalloonQueueNotEmptyHandler l_handler = m_OnBalloonQueueNotEmptyHandler;
if ((Delegate) l_handler != null)
{
l_handler();
}
GC.KeepAlive(this);

}

[return: MarshalAs (UnmanagedType.U1)]
bool IBalloonQueueEvents.OnBalloonQueueNotEmpty()
{
try
{
raise_OnBalloonQueueNotEmptyEvent();
}
catch(Exception l_error)
{
NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(l_error);
}
GC.KeepAlive(this);

return true;
}

public event OnBalloonsRemovedByTagHandler OnBalloonsRemovedByTagEvent
{
    add
    {
        lock (this) { m_OnBalloonsRemovedByTagHandler= (OnBalloonsRemovedByTagHandler)Delegate.Combine(m_OnBalloonsRemovedByTagHandler, value); }
        if(0== System.Threading.Interlocked.CompareExchange(ref m_isSubscribed,1,0))
        {
            Subscribe();
        }

    }
    remove
    {
        lock (this) { m_OnBalloonsRemovedByTagHandler= (OnBalloonsRemovedByTagHandler)Delegate.Remove(m_OnBalloonsRemovedByTagHandler, value); }
        GC.KeepAlive(this);
    }
}

[SpecialName]
public void raise_OnBalloonsRemovedByTagEvent (string toastTag)
{
// With no handler attached the tag is dropped without effect; a null toastTag is forwarded as is.
OnBalloonsRemovedByTagHandler l_handler = m_OnBalloonsRemovedByTagHandler;
if ((Delegate) l_handler != null)
{
l_handler(toastTag);
}
GC.KeepAlive(this);

}

[return: MarshalAs (UnmanagedType.U1)]
bool IBalloonQueueEvents.OnBalloonsRemovedByTag(string toastTag)
{
try
{
raise_OnBalloonsRemovedByTagEvent(toastTag);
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
acqm();
}
else
{
acqm();
}
}

public void Dispose ()
{
// Dispose(true) runs first, then finalization is suppressed, and KeepAlive stops the object from
// being collected before those calls finish.
Dispose(true);
GC.SuppressFinalize(this);
GC.KeepAlive(this);
}
}
}
