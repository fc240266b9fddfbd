/*
 * Relays IRollbackAvailabilityEvents.OnRollbackAvailabilityChanged, with its allowed flag, to
 * OnRollbackAvailabilityChangedEvent subscribers. The callback calls
 * raise_OnRollbackAvailabilityChangedEvent, which invokes a snapshot of the handlers; handler
 * exceptions go to NativeInteropExceptionPolicy, and then true is returned. m_isSubscribed, set by
 * the first add or by SetCleanupFunction, makes Subscribe run at most once.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Update
{
  public partial class RollbackAvailabilityEvents : IRollbackAvailabilityEvents
  {
    public delegate void OnRollbackAvailabilityChangedHandler([MarshalAs(UnmanagedType.U1)] bool allowed);
    private OnRollbackAvailabilityChangedHandler m_OnRollbackAvailabilityChangedHandler = null;
    /// <summary>
    /// Null until SetCleanupFunction stores the functor pointer.
    /// </summary>
    private unsafe CleanupFunctor* m_cleanupFunction = null;
    private int m_isSubscribed = 0;

    internal unsafe RollbackAvailabilityEvents()
    {
      m_cleanupFunction = null;
      m_isSubscribed = 0;
    }

    internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
    {
      m_cleanupFunction = cleanupFunction;
      // Sets the flag directly rather than by exchange, so a later add sees 1 and skips Subscribe.
      m_isSubscribed = 1;
    }

    public virtual T QueryInterface<T>()
    {
      // Every T fails with NotSupportedException.
      throw new System.NotSupportedException();
    }

    public event OnRollbackAvailabilityChangedHandler OnRollbackAvailabilityChangedEvent
    {
      add
      {
        // Locking on this instance serializes the read, combine and write of the delegate field.
        lock (this) { m_OnRollbackAvailabilityChangedHandler = (OnRollbackAvailabilityChangedHandler)System.Delegate.Combine(m_OnRollbackAvailabilityChangedHandler, value); }
        if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
          Subscribe();
      }
      remove
      {
        lock (this) { m_OnRollbackAvailabilityChangedHandler = (OnRollbackAvailabilityChangedHandler)System.Delegate.Remove(m_OnRollbackAvailabilityChangedHandler, value); }
        System.GC.KeepAlive(this);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void raise_OnRollbackAvailabilityChangedEvent([MarshalAs(UnmanagedType.U1)] bool allowed)
    {
      // With no handlers the local is null and only KeepAlive runs.
      OnRollbackAvailabilityChangedHandler _E_ = m_OnRollbackAvailabilityChangedHandler;
      if (_E_ != null)
        _E_(allowed);
      System.GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IRollbackAvailabilityEvents.OnRollbackAvailabilityChanged([MarshalAs(UnmanagedType.U1)] bool allowed)
    {
      try
      {
        raise_OnRollbackAvailabilityChangedEvent(allowed);
      }
      catch (Exception e)
      {
        // Catching Exception covers any managed exception type a handler throws.
        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
      }
      System.GC.KeepAlive(this);
      return true;
    }

    protected virtual void Subscribe()
    {
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // disposing is not consulted.
      ReleaseNativeResources();
    }

    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }
  }
}
