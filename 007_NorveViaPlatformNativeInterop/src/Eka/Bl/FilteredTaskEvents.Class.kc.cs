// FilteredTaskEvents, moved unchanged out of the left-out generated packages/evvivo.platform.nativeinterop.cs (which
// 029's JumpListInitializer needs through IFilteredTaskEventsSubscription), and its Cleanup half, which that file calls
// and declares nowhere: the cleanup functor belongs to the native product (a host that can't be had), so the sink
// drops its pointer to it.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
public partial class FilteredTaskEvents : IFilteredTaskEvents
{
    /// <summary>
    /// Handlers receive the task descriptor together with the event data as an EkaStruct.
    /// </summary>
    public delegate void OnPublishHandler(NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.TaskDescriptor taskDescriptor, NorveVia.Platform.NativeInterop.Details.EkaStruct eventData);

    unsafe internal FilteredTaskEvents()
    {
        m_cleanupFunction = null;
        m_isSubscribed = 0;
    }

    /// <summary>
    /// Marks the instance as subscribed, so adds do not call Subscribe.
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
    
    public event OnPublishHandler OnPublishEvent
    {
        add
        {
            lock (this) { m_OnPublishHandler = (OnPublishHandler)Delegate.Combine(m_OnPublishHandler, value); }
            // Subscribe runs once at most, guarded by the atomic flag.
            if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
            {
                this.Subscribe();
            }
        }
        remove
        {
            lock (this) { m_OnPublishHandler = (OnPublishHandler)Delegate.Remove(m_OnPublishHandler, value); }
            System.GC.KeepAlive(this);
        }
    }

    [SpecialName]
    public void raise_OnPublishEvent(NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.TaskDescriptor taskDescriptor, NorveVia.Platform.NativeInterop.Details.EkaStruct eventData)
    {
        // The snapshot avoids a null call if the last handler is removed concurrently.
        var handler = m_OnPublishHandler;
        if (handler != null)
        {
            handler(taskDescriptor, eventData);
        }

        // Keeps the object alive through handler execution.
        System.GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IFilteredTaskEvents.OnPublish(NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.TaskDescriptor taskDescriptor, NorveVia.Platform.NativeInterop.Details.EkaStruct eventData)
    {
        // Handler exceptions go to the shared policy and are never rethrown to native code. The
        // result is always true.
        try
        {
            this.raise_OnPublishEvent(taskDescriptor, eventData);
        }
        catch (Exception e)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        System.GC.KeepAlive(this);
        return true;
    }

    private OnPublishHandler m_OnPublishHandler;

    unsafe private CleanupFunctor* m_cleanupFunction;
    private int m_isSubscribed;

    virtual protected void Subscribe()
    {
    }

    void Destructor()
    {
        Cleanup();
    }

       /// <summary>
       /// Both branches perform the same Cleanup.
       /// </summary>
       virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            Cleanup();
        }
        else
        {
            Cleanup();
        }
    }

    public void Dispose()
    {
        // Finalization is suppressed after Cleanup, so native cleanup is not run twice.
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }

}

public partial class FilteredTaskEvents
{
    private unsafe void Cleanup()
    {
        m_cleanupFunction = null;
    }
}
}
