/*
 * Maps three native trace-control callbacks onto managed events. One reports a channel being
 * enabled, with a ChannelId and a uint traceLevel; one reports a channel being disabled, with its
 * ChannelId; one reports a config update, with no arguments. The three events have separate
 * delegate fields but one shared m_isSubscribed flag. Adding a handler to any of them first, for
 * example OnChannelDisabledEvent, triggers the single Subscribe() call for all three. Each native
 * entry raises its event inside try/catch, routes failures to
 * NativeInteropExceptionPolicy.ProcessExceptionInEventHandler and returns true, marshalled as one
 * byte.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces
{
public partial class TraceControlEvents : ITraceControlEvents
{
public delegate void OnChannelEnabledHandler(ChannelId channelId, uint traceLevel);
public delegate void OnChannelDisabledHandler(ChannelId channelId);
public delegate void OnUpdateTracerConfigHandler();
private OnChannelEnabledHandler m_OnChannelEnabledHandler;
private OnChannelDisabledHandler m_OnChannelDisabledHandler;
private OnUpdateTracerConfigHandler m_OnUpdateTracerConfigHandler;
unsafe CleanupFunctor* m_cleanupFunction;
/// <summary>
/// Starts at 0 in the constructor; SetCleanupFunction, or the first successful compare-exchange in
/// any add accessor, sets it to 1.
/// </summary>
int m_isSubscribed;
internal unsafe TraceControlEvents()
{
m_cleanupFunction = null;
m_isSubscribed = 0;
}
/// <summary>
/// Sets m_isSubscribed to 1 unconditionally, so once a cleanup function is stored, adding handlers
/// no longer calls Subscribe().
/// </summary>
internal unsafe void SetCleanupFunction(CleanupFunctor*  cleanupFunction)
{
    m_cleanupFunction = cleanupFunction;
    m_isSubscribed = 1;
}
/// <summary>
/// Throws NotSupportedException unless a derived class overrides this virtual method.
/// </summary>
public virtual T QueryInterface<T>()
 {
    throw new System.NotSupportedException();
}
public event OnChannelEnabledHandler OnChannelEnabledEvent
{
    add
    {
        lock (this) { m_OnChannelEnabledHandler= (OnChannelEnabledHandler)Delegate.Combine(m_OnChannelEnabledHandler, value); }
        if(0== System.Threading.Interlocked.CompareExchange(ref m_isSubscribed,1,0))
        {
            Subscribe();
        }

    }
    remove
    {
        lock (this) { m_OnChannelEnabledHandler= (OnChannelEnabledHandler)Delegate.Remove(m_OnChannelEnabledHandler, value); }
        GC.KeepAlive(this);
    }
}

[SpecialName]
public void raise_OnChannelEnabledEvent (ChannelId channelId, uint traceLevel)
{
OnChannelEnabledHandler l_handler = m_OnChannelEnabledHandler;
if ((Delegate) l_handler != null)
{
// channelId and traceLevel pass through unchanged; this method makes no range check on traceLevel.
l_handler(channelId, traceLevel);
}
GC.KeepAlive(this);

}

[return: MarshalAs (UnmanagedType.U1)]
bool ITraceControlEvents.OnChannelEnabled(ChannelId channelId, uint traceLevel)
{
try
{
raise_OnChannelEnabledEvent(channelId, traceLevel);
}
catch(Exception l_error)
{
// An exception from any handler in the invocation list stops the remaining handlers for this
// raise, and that exception ends up here.
NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(l_error);
}
GC.KeepAlive(this);

return true;
}

public event OnChannelDisabledHandler OnChannelDisabledEvent
{
    add
    {
        lock (this) { m_OnChannelDisabledHandler= (OnChannelDisabledHandler)Delegate.Combine(m_OnChannelDisabledHandler, value); }
        if(0== System.Threading.Interlocked.CompareExchange(ref m_isSubscribed,1,0))
        {
            Subscribe();
        }

    }
    remove
    {
        lock (this) { m_OnChannelDisabledHandler= (OnChannelDisabledHandler)Delegate.Remove(m_OnChannelDisabledHandler, value); }
        GC.KeepAlive(this);
    }
}

[SpecialName]
public void raise_OnChannelDisabledEvent (ChannelId channelId)
{
OnChannelDisabledHandler l_handler = m_OnChannelDisabledHandler;
if ((Delegate) l_handler != null)
{
l_handler(channelId);
}
GC.KeepAlive(this);

}

[return: MarshalAs (UnmanagedType.U1)]
bool ITraceControlEvents.OnChannelDisabled(ChannelId channelId)
{
try
{
raise_OnChannelDisabledEvent(channelId);
}
catch(Exception l_error)
{
NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(l_error);
}
GC.KeepAlive(this);

return true;
}

public event OnUpdateTracerConfigHandler OnUpdateTracerConfigEvent
{
    add
    {
        lock (this) { m_OnUpdateTracerConfigHandler= (OnUpdateTracerConfigHandler)Delegate.Combine(m_OnUpdateTracerConfigHandler, value); }
        if(0== System.Threading.Interlocked.CompareExchange(ref m_isSubscribed,1,0))
        {
            Subscribe();
        }

    }
    remove
    {
        lock (this) { m_OnUpdateTracerConfigHandler= (OnUpdateTracerConfigHandler)Delegate.Remove(m_OnUpdateTracerConfigHandler, value); }
        GC.KeepAlive(this);
    }
}

[SpecialName]
public void raise_OnUpdateTracerConfigEvent ()
{
OnUpdateTracerConfigHandler l_handler = m_OnUpdateTracerConfigHandler;
if ((Delegate) l_handler != null)
{
l_handler();
}
// KeepAlive at the end keeps this object alive until the handlers have returned, even if the
// caller holds no other reference.
GC.KeepAlive(this);

}

[return: MarshalAs (UnmanagedType.U1)]
bool ITraceControlEvents.OnUpdateTracerConfig()
{
try
{
raise_OnUpdateTracerConfigEvent();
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
acqs();
}
else
{
acqs();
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
