/*
 * Relays native changes in side-by-side restriction to a managed event that carries the new
 * isRestricted value. Native code calls OnRestrictedChanged, which runs the handlers through
 * raise_OnRestrictedChangedEvent and passes any handler exception to NativeInteropExceptionPolicy.
 * Adds and removes lock the instance. The first add switches m_isSubscribed from 0 to 1 and calls
 * Subscribe.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using System.Threading;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
  public partial class SideBySideProtectionEvents : ISideBySideProtectionEvents
  {
    unsafe internal SideBySideProtectionEvents()
    {
      m_cleanupFunction = null;
      m_isSubscribed = 0;
    }

    unsafe internal void SetCleanupFunction( CleanupFunctor* cleanupFunction )
    {
      m_cleanupFunction = cleanupFunction;
      // Sets the flag in advance, so no later add calls Subscribe.
      m_isSubscribed = 1;
    }

    public virtual T QueryInterface<T>()
    {
      throw new NotSupportedException();
    }

    #region restricted changed event

    public event OnRestrictedChangedHandler OnRestrictedChangedEvent
    {
      add
      {
        lock (this) { m_OnRestrictedChangedHandler += value; }
        // Only the add that swaps 0 for 1 calls Subscribe. Removing every handler leaves the flag
        // at 1.
        if ( 0 == Interlocked.CompareExchange( ref m_isSubscribed, 1, 0 ) )
        {
          Subscribe();
        }
      }

      remove
      {
        lock (this) { m_OnRestrictedChangedHandler -= value; }
        GC.KeepAlive(this);
      }
    }

    public delegate void OnRestrictedChangedHandler( [MarshalAs( UnmanagedType.U1 )] bool isRestricted );
    OnRestrictedChangedHandler m_OnRestrictedChangedHandler;

    public void raise_OnRestrictedChangedEvent( [MarshalAs( UnmanagedType.U1 )] bool isRestricted )
    {
      // The local copy keeps a concurrent removal from causing a null call.
      OnRestrictedChangedHandler eventHandler = m_OnRestrictedChangedHandler;
      if ( eventHandler != null )
      {
        eventHandler( isRestricted );
      }
      GC.KeepAlive( this );
    }

    [return: MarshalAs( UnmanagedType.U1 )]
    bool ISideBySideProtectionEvents.OnRestrictedChanged( [MarshalAs( UnmanagedType.U1 )] bool isRestricted )
    {
      try
      {
        raise_OnRestrictedChangedEvent( isRestricted );
      }
      catch ( Exception exception )
      {
        NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler( exception );
      }
      GC.KeepAlive( this );
      // True comes back even when a handler threw.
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
      // Both branches call Cleanup.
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
      // Stops the runtime from calling a finalizer after Dispose has run.
      GC.SuppressFinalize( this );
      GC.KeepAlive( this );
    }

    unsafe CleanupFunctor* m_cleanupFunction;
    int m_isSubscribed;
  }
}
