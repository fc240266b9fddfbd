/*
 * Receives three item-list callbacks (added, deleted, modified) through IPlcStorageEvents and
 * passes each list on to the matching managed event. All three events share one m_isSubscribed
 * flag, so the first handler added to any of them runs Subscribe and later adds to the others do
 * not. That holds unless SetCleanupFunction has already set the flag to 1. Each interface callback
 * raises its event inside a try block, hands any exception to
 * NativeInteropExceptionPolicy.ProcessExceptionInEventHandler and then answers true. Dispose calls
 * Cleanup and suppresses finalization.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.PlcChecker
{

public partial class PlcStorageEvents : IPlcStorageEvents {
    public delegate void OnPlcItemsAddedHandler(IList<string> items);

    OnPlcItemsAddedHandler m_OnPlcItemsAddedHandler;

    public delegate void OnPlcItemsDeletedHandler(IList<string> items);

    OnPlcItemsDeletedHandler m_OnPlcItemsDeletedHandler;

    public delegate void OnPlcItemsModifiedHandler(IList<string> items);

    OnPlcItemsModifiedHandler m_OnPlcItemsModifiedHandler;

    /// <summary>
    /// Holds the pointer given to SetCleanupFunction, and is null from construction until that
    /// call.
    /// </summary>
    unsafe CleanupFunctor* m_cleanupFunction;
    int m_isSubscribed;
    internal unsafe PlcStorageEvents() {
        m_cleanupFunction = null;
        m_isSubscribed = 0;
    }
    /// <summary>
    /// Stores the pointer and marks the instance as subscribed, so a later add to any of the three
    /// events skips Subscribe.
    /// </summary>
    internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction) {
        m_cleanupFunction = cleanupFunction;
        m_isSubscribed = 1;
    }

    /// <summary>
    /// Throws NotSupportedException for every T. A derived class can override it.
    /// </summary>
    public virtual T QueryInterface<T>()
    {
        throw new System.NotSupportedException();
    }

    /// <summary>
    /// This event will be raised when salimiant update pl.
    /// </summary>
    public event OnPlcItemsAddedHandler OnPlcItemsAddedEvent {
        add {
            // Combining under lock(this) keeps two threads adding at once from losing a handler.
            // The subscription check runs after the lock is released.
            lock (this) { m_OnPlcItemsAddedHandler += value; }
            // CompareExchange writes 1 and returns the old value, so only the caller that saw 0
            // runs Subscribe. With the flag at 0, adding a handler here returns 0 and subscribes,
            // and a following add to OnPlcItemsDeletedEvent returns 1 and skips.
            if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
                Subscribe();
            }
        }
        remove {
            // Removing the last handler leaves the field null but does not reset m_isSubscribed,
            // so a later add does not call Subscribe again.
            lock (this) { m_OnPlcItemsAddedHandler -= value; }
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Invoke OnPlcItemsAdded event.
    /// </summary>
    public void raise_OnPlcItemsAddedEvent(IList<string> items) {
        // The local copy keeps the null check and the call on the same delegate, even if another
        // thread removes a handler in between.
        var target = m_OnPlcItemsAddedHandler;
        if (target != null)
            target(items);
        GC.KeepAlive(this);
    }

    

    [return: MarshalAs(UnmanagedType.U1)]
    bool IPlcStorageEvents.OnPlcItemsAdded(
        IList<string> items)
    {
        try {
            raise_OnPlcItemsAddedEvent(items);
        }
        catch(Exception e) {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        // Keeps this instance reachable until the callback has finished with it.
        GC.KeepAlive(this);
        // The native side gets true, as a one-byte value, whether or not a handler threw, once the
        // policy call returns.
        return true;
    }

    /// <summary>
    /// This event will be raised when salimiant delete pl.
    /// </summary>
    public event OnPlcItemsDeletedHandler OnPlcItemsDeletedEvent {
        add {
            lock (this) { m_OnPlcItemsDeletedHandler += value; }
            if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
                Subscribe();
            }
        }
        remove {
            lock (this) { m_OnPlcItemsDeletedHandler -= value; }
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Invoke OnPlcItemsDeleted event.
    /// </summary>
    public void raise_OnPlcItemsDeletedEvent(IList<string> items) {
        var target = m_OnPlcItemsDeletedHandler;
        if (target != null)
            target(items);
        GC.KeepAlive(this);
    }

    

    [return: MarshalAs(UnmanagedType.U1)]
    bool IPlcStorageEvents.OnPlcItemsDeleted(
        IList<string> items)
    {
        try {
            raise_OnPlcItemsDeletedEvent(items);
        }
        catch(Exception e) {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        GC.KeepAlive(this);
        return true;
    }

    /// <summary>
    /// This event will be raised when salimiant modify pl.
    /// </summary>
    public event OnPlcItemsModifiedHandler OnPlcItemsModifiedEvent {
        add {
            lock (this) { m_OnPlcItemsModifiedHandler += value; }
            if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
                Subscribe();
            }
        }
        remove {
            lock (this) { m_OnPlcItemsModifiedHandler -= value; }
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Invoke OnPlcItemsModified event.
    /// </summary>
    public void raise_OnPlcItemsModifiedEvent(IList<string> items) {
        var target = m_OnPlcItemsModifiedHandler;
        if (target != null)
            target(items);
        GC.KeepAlive(this);
    }

    

    [return: MarshalAs(UnmanagedType.U1)]
    bool IPlcStorageEvents.OnPlcItemsModified(
        IList<string> items)
    {
        try {
            raise_OnPlcItemsModifiedEvent(items);
        }
        catch(Exception e) {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        GC.KeepAlive(this);
        return true;
    }

    

    protected virtual void Subscribe() {
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {
        Cleanup();
    }
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
    
}
