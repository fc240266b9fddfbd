/*
 * Turns the native CloseAllRequests callback into the managed CloseAllRequestsEvent, a
 * parameterless multicast event. Handlers are combined and removed under lock(this). The first add
 * flips m_isSubscribed from 0 to 1 and calls the overridable Subscribe(), which does nothing here.
 * The native entry catches every exception thrown by a handler, passes it to
 * NativeInteropExceptionPolicy.ProcessExceptionInEventHandler and then returns true.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace NorveVia.Platform.NativeInterop.Eka.Product
{
public partial class KsnAgreementRequstBreakerEvents : IKsnAgreementRequstBreakerEvents
{
public delegate void CloseAllRequestsHandler();
private CloseAllRequestsHandler m_CloseAllRequestsHandler;
unsafe CleanupFunctor* m_cleanupFunction;
int m_isSubscribed;
internal unsafe KsnAgreementRequstBreakerEvents()
{
m_cleanupFunction = null;
m_isSubscribed = 0;
}
/// <summary>
/// Storing a cleanup function also sets m_isSubscribed to 1, so later adds skip Subscribe(); call
/// this before adding handlers if Subscribe must not run.
/// </summary>
internal unsafe void SetCleanupFunction(CleanupFunctor*  cleanupFunction)
{
    m_cleanupFunction = cleanupFunction;
    m_isSubscribed = 1;
}
public virtual T QueryInterface<T>()
 {
    throw new System.NotSupportedException();
}
public event CloseAllRequestsHandler CloseAllRequestsEvent
{
    add
    {
        lock (this) { m_CloseAllRequestsHandler= (CloseAllRequestsHandler)Delegate.Combine(m_CloseAllRequestsHandler, value); }
        if(0== System.Threading.Interlocked.CompareExchange(ref m_isSubscribed,1,0))
        {
            Subscribe();
        }

    }
    remove
    {
        lock (this) { m_CloseAllRequestsHandler= (CloseAllRequestsHandler)Delegate.Remove(m_CloseAllRequestsHandler, value); }
        GC.KeepAlive(this);
    }
}

[SpecialName]
public void raise_CloseAllRequestsEvent ()
{
CloseAllRequestsHandler l_handler = m_CloseAllRequestsHandler;
if ((Delegate) l_handler != null)
{
l_handler();
}
GC.KeepAlive(this);

}

[return: MarshalAs (UnmanagedType.U1)]
bool IKsnAgreementRequstBreakerEvents.CloseAllRequests()
{
try
{
raise_CloseAllRequestsEvent();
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
acqk();
}
else
{
acqk();
}
}

public void Dispose ()
{
Dispose(true);
// SuppressFinalize stops the runtime from running a finalizer for this object once it has been
// disposed explicitly.
GC.SuppressFinalize(this);
GC.KeepAlive(this);
}
}
}
