/*
 * Relays three native notifications to managed events: activation, inactivation and tray icon
 * show-state changes. Native code calls the explicit ISimplifiedModeEvents methods. Each one
 * raises its event through the matching raise_ method, catches any handler exception, hands it to
 * NativeInteropExceptionPolicy and returns true. All three events share the single m_isSubscribed
 * flag, so Subscribe runs once for the whole object, on whichever event first gets a handler, not
 * once per event. Handler lists are changed under a lock on the instance itself.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Threading;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
  /// <summary>
  /// Listens to events relevant for simplified mode
  /// </summary>
  public partial class SimplifiedModeEvents : ISimplifiedModeEvents
  {
    unsafe internal SimplifiedModeEvents()
    {
      m_cleanupFunction = null;
      // Zero marks the object as not yet subscribed.
      m_isSubscribed = 0;
    }

    unsafe internal void SetCleanupFunction( CleanupFunctor* cleanupFunction )
    {
      m_cleanupFunction = cleanupFunction;
      // Marks the object as subscribed, so none of the three add accessors will call Subscribe
      // afterwards.
      m_isSubscribed = 1;
    }

    public virtual T QueryInterface<T>()
    {
      throw new NotSupportedException();
    }

    #region activated event

    /// <summary>
    /// Occurs when simplified mode is triggered for activation
    /// </summary>
    public event OnActivatedHandler OnActivatedEvent
    {
      add
      {
        // The lock is taken on this, so outside code that locks the same instance contends with
        // these adds and removes.
        lock (this) { m_OnActivatedHandler += value; }
        // For example, adding to OnInactivatedEvent first swaps 0 for 1 and calls Subscribe. A
        // later add to OnActivatedEvent finds 1 and skips the call.
        if ( 0 == Interlocked.CompareExchange( ref m_isSubscribed, 1, 0 ) )
        {
          Subscribe();
        }
      }

      remove
      {
        // m_isSubscribed stays 1 after the last handler is removed.
        lock (this) { m_OnActivatedHandler -= value; }
        GC.KeepAlive(this);
      }
    }

    public delegate void OnActivatedHandler();
    OnActivatedHandler m_OnActivatedHandler;

    public void raise_OnActivatedEvent()
    {
      // The local copy avoids a null call if another thread removes the last handler after the
      // check.
      OnActivatedHandler eventHandler = m_OnActivatedHandler;
      if ( eventHandler != null )
      {
        eventHandler();
      }
      GC.KeepAlive( this );
    }

    [return: MarshalAs( UnmanagedType.U1 )]
    bool ISimplifiedModeEvents.OnActivated()
    {
      try
      {
        raise_OnActivatedEvent();
      }
      catch ( Exception exception )
      {
        NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler( exception );
      }
      GC.KeepAlive( this );
      // Returning true even when a handler threw keeps the exception from going back to the native
      // caller.
      return true;
    }
    #endregion

    #region inactivated event

    public event OnInactivatedHandler OnInactivatedEvent
    {
      add
      {
        lock (this) { m_OnInactivatedHandler += value; }
        // This event shares the flag with the other two, so Subscribe is skipped here if any of
        // them has already had a handler added.
        if ( 0 == Interlocked.CompareExchange( ref m_isSubscribed, 1, 0 ) )
        {
          Subscribe();
        }
      }

      remove
      {
        lock (this) { m_OnInactivatedHandler -= value; }
        GC.KeepAlive(this);
      }
    }

    public delegate void OnInactivatedHandler();
    OnInactivatedHandler m_OnInactivatedHandler;

    public void raise_OnInactivatedEvent()
    {
      OnInactivatedHandler eventHandler = m_OnInactivatedHandler;
      if ( eventHandler != null )
      {
        eventHandler();
      }
      GC.KeepAlive( this );
    }

    [return: MarshalAs( UnmanagedType.U1 )]
    bool ISimplifiedModeEvents.OnInactivated()
    {
      try
      {
        raise_OnInactivatedEvent();
      }
      catch ( Exception exception )
      {
        NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler( exception );
      }
      GC.KeepAlive( this );
      return true;
    }
    #endregion

    #region tray icon show state changed event

    /// <summary>
    /// Occurs when tray icon appears or disappears
    /// </summary>
    public event OnTrayIconShowStateChangedHandler OnTrayIconShowStateChangedEvent
    {
      add
      {
        lock (this) { m_OnTrayIconShowStateChangedHandler += value; }
        if ( 0 == Interlocked.CompareExchange( ref m_isSubscribed, 1, 0 ) )
        {
          Subscribe();
        }
      }

      remove
      {
        lock (this) { m_OnTrayIconShowStateChangedHandler -= value; }
        GC.KeepAlive(this);
      }
    }

    public delegate void OnTrayIconShowStateChangedHandler( [MarshalAs( UnmanagedType.U1 )] bool show );
    OnTrayIconShowStateChangedHandler m_OnTrayIconShowStateChangedHandler;

    public void raise_OnTrayIconShowStateChangedEvent( [MarshalAs( UnmanagedType.U1 )] bool show )
    {
      OnTrayIconShowStateChangedHandler eventHandler = m_OnTrayIconShowStateChangedHandler;
      if ( eventHandler != null )
      {
        // show is passed unchanged to every handler in the list.
        eventHandler( show );
      }
      GC.KeepAlive( this );
    }

    [return: MarshalAs( UnmanagedType.U1 )]
    bool ISimplifiedModeEvents.OnTrayIconShowStateChanged( [MarshalAs( UnmanagedType.U1 )] bool show )
    {
      try
      {
        raise_OnTrayIconShowStateChangedEvent( show );
      }
      catch ( Exception exception )
      {
        NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler( exception );
      }
      GC.KeepAlive( this );
      return true;
    }
    #endregion

    virtual protected void Subscribe()
    {
    }

    private void _CleanupFinalizer()
    {
      Cleanup();
    }

    unsafe virtual protected void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
    {
      // Both branches call Cleanup, so the disposing argument makes no difference.
      if ( disposing )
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
      Dispose( true );
      // Tells the runtime not to run a finalizer for this object once Dispose has finished.
      GC.SuppressFinalize( this );
      GC.KeepAlive( this );
    }

    unsafe CleanupFunctor* m_cleanupFunction;
    int m_isSubscribed;
  }
}
