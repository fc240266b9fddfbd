/*
 * Receives OnChanged callbacks through ICompatibleSettingsEvents and forwards each settings id to
 * managed subscribers of OnChangedEvent. The first handler added calls Subscribe() once, unless
 * SetCleanupFunction has already marked the instance subscribed. OnChanged passes any handler
 * exception to NativeInteropExceptionPolicy and then returns true.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace NorveVia.Platform.NativeInterop.Eka.CompatibilityLayer
{
public partial class CompatibleSettingsEvents : ICompatibleSettingsEvents
{
public delegate void OnChangedHandler(uint id);
private OnChangedHandler m_OnChangedHandler;
unsafe CleanupFunctor* m_cleanupFunction;
/// <summary>
/// Stays 0 until either SetCleanupFunction runs or the first add wins the compare-exchange; after
/// that, the accessors do not call Subscribe again.
/// </summary>
int m_isSubscribed;
internal unsafe CompatibleSettingsEvents()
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
public event OnChangedHandler OnChangedEvent
{
    add
    {
        lock (this) { m_OnChangedHandler= (OnChangedHandler)Delegate.Combine(m_OnChangedHandler, value); }
        if(0== System.Threading.Interlocked.CompareExchange(ref m_isSubscribed,1,0))
        {
            Subscribe();
        }

    }
    remove
    {
        lock (this) { m_OnChangedHandler= (OnChangedHandler)Delegate.Remove(m_OnChangedHandler, value); }
        GC.KeepAlive(this);
    }
}

[SpecialName]
public void raise_OnChangedEvent (uint id)
{
// Copying the delegate to a local first means a concurrent remove between the null check and the
// call cannot null it out.
OnChangedHandler l_handler = m_OnChangedHandler;
if ((Delegate) l_handler != null)
{
l_handler(id);
}
GC.KeepAlive(this);

}

[return: MarshalAs (UnmanagedType.U1)]
bool ICompatibleSettingsEvents.OnChanged(uint id)
{
try
{
raise_OnChangedEvent(id);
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
acqu();
}
else
{
acqu();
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
