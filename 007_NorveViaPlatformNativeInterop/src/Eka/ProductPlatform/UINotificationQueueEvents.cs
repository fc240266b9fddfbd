/*
 * Forwards two native notification-queue callbacks to managed events. OnNotificationReadyEvent has
 * no arguments, and OnNotificationRemovedByTagEvent carries a ulong sessionId and a toastTag
 * string. Adding the first handler to either event flips the shared m_isSubscribed flag with a
 * compare-exchange and calls Subscribe(), unless SetCleanupFunction has already set the flag.
 * Native callers receive true after the event is raised, and handler exceptions are passed to
 * NativeInteropExceptionPolicy.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
public partial class UINotificationQueueEvents : IUINotificationQueueEvents
{
public delegate void OnNotificationReadyHandler();
public delegate void OnNotificationRemovedByTagHandler(ulong sessionId, string toastTag);
private OnNotificationReadyHandler m_OnNotificationReadyHandler;
private OnNotificationRemovedByTagHandler m_OnNotificationRemovedByTagHandler;
unsafe CleanupFunctor* m_cleanupFunction;
int m_isSubscribed;
/// <summary>
/// Starts with no cleanup function and m_isSubscribed at 0, so the first handler added will call
/// Subscribe().
/// </summary>
internal unsafe UINotificationQueueEvents()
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
public event OnNotificationReadyHandler OnNotificationReadyEvent
{
    add
    {
        // The lock serializes updates to m_OnNotificationReadyHandler, so concurrent adds and
        // removes each build on the latest invocation list.
        lock (this)
        {
            m_OnNotificationReadyHandler= (OnNotificationReadyHandler)Delegate.Combine(m_OnNotificationReadyHandler, value);
        }
        if(0== System.Threading.Interlocked.CompareExchange(ref m_isSubscribed,1,0))
        {
            Subscribe();
        }

    }
    remove
    {
        lock (this)
        {
            m_OnNotificationReadyHandler= (OnNotificationReadyHandler)Delegate.Remove(m_OnNotificationReadyHandler, value);
        }
        GC.KeepAlive(this);
    }
}

[SpecialName]
public void raise_OnNotificationReadyEvent ()
{
OnNotificationReadyHandler l_handler = m_OnNotificationReadyHandler;
if ((Delegate) l_handler != null)
{
l_handler();
}
GC.KeepAlive(this);

}

[return: MarshalAs (UnmanagedType.U1)]
bool IUINotificationQueueEvents.OnNotificationReady()
{
try
{
raise_OnNotificationReadyEvent();
}
catch(Exception l_error)
{
NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(l_error);
}
GC.KeepAlive(this);

return true;
}

public event OnNotificationRemovedByTagHandler OnNotificationRemovedByTagEvent
{
    add
    {
        m_OnNotificationRemovedByTagHandler= (OnNotificationRemovedByTagHandler)Delegate.Combine(m_OnNotificationRemovedByTagHandler, value);
        if(0== System.Threading.Interlocked.CompareExchange(ref m_isSubscribed,1,0))
        {
            Subscribe();
        }

    }
    remove
    {
        m_OnNotificationRemovedByTagHandler= (OnNotificationRemovedByTagHandler)Delegate.Remove(m_OnNotificationRemovedByTagHandler, value);
        GC.KeepAlive(this);
    }
}

[SpecialName]
public void raise_OnNotificationRemovedByTagEvent (ulong sessionId, string toastTag)
{
// sessionId and toastTag reach handlers in the same order the native callback supplied them.
OnNotificationRemovedByTagHandler l_handler = m_OnNotificationRemovedByTagHandler;
if ((Delegate) l_handler != null)
{
l_handler(sessionId, toastTag);
}
GC.KeepAlive(this);

}

[return: MarshalAs (UnmanagedType.U1)]
bool IUINotificationQueueEvents.OnNotificationRemovedByTag(ulong sessionId, string toastTag)
{
try
{
raise_OnNotificationRemovedByTagEvent(sessionId, toastTag);
}
catch(Exception l_error)
{
NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(l_error);
}
GC.KeepAlive(this);

// True is returned after the handlers run, including when one of them threw and the policy handled
// the exception.
return true;
}

protected virtual void Subscribe ()
{
}

protected virtual void Dispose ([MarshalAs (UnmanagedType.U1)] bool disposing)
{
if (disposing)
{
acqo();
}
else
{
acqo();
}
}

public void Dispose ()
{
// Dispose(bool) is virtual, so a subclass override runs here before finalization is suppressed.
Dispose(true);
GC.SuppressFinalize(this);
GC.KeepAlive(this);
}
}
}
