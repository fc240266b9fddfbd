/*
 * Carries IRaVpnTaskEvents.OnConnectionStateChanged, with its RaVpnConnectionInfo, to
 * OnConnectionStateChangedEvent handlers. The interface method raises the event from a copy of the
 * handler field, sends any handler exception to NativeInteropExceptionPolicy and returns true. The
 * first add calls Subscribe unless SetCleanupFunction has already set m_isSubscribed, and the flag
 * never returns to 0.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ztna
{
  public partial class RaVpnTaskEvents : IRaVpnTaskEvents
  {
    public delegate void OnConnectionStateChangedHandler(RaVpnConnectionInfo connectionInfo);
    private OnConnectionStateChangedHandler m_OnConnectionStateChangedHandler = null;
    private unsafe CleanupFunctor* m_cleanupFunction = null;
    private int m_isSubscribed = 0;

    internal unsafe RaVpnTaskEvents()
    {
      m_cleanupFunction = null;
      m_isSubscribed = 0;
    }

    internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
    {
      m_cleanupFunction = cleanupFunction;
      // The flag is set together with the functor, so handlers added afterward do not call
      // Subscribe.
      m_isSubscribed = 1;
    }

    public virtual T QueryInterface<T>()
    {
      throw new System.NotSupportedException();
    }

    public event OnConnectionStateChangedHandler OnConnectionStateChangedEvent
    {
      add
      {
        lock (this) { m_OnConnectionStateChangedHandler = (OnConnectionStateChangedHandler)System.Delegate.Combine(m_OnConnectionStateChangedHandler, value); }
        // Example: add A sees 0 and calls Subscribe; add B sees 1 and only combines; removing both
        // and then adding C still sees 1.
        if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
          Subscribe();
      }
      remove
      {
        lock (this) { m_OnConnectionStateChangedHandler = (OnConnectionStateChangedHandler)System.Delegate.Remove(m_OnConnectionStateChangedHandler, value); }
        System.GC.KeepAlive(this);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void raise_OnConnectionStateChangedEvent(RaVpnConnectionInfo connectionInfo)
    {
      // The snapshot is taken without the lock; delegates are immutable, so the copy stays valid
      // while the handlers run.
      OnConnectionStateChangedHandler _E_ = m_OnConnectionStateChangedHandler;
      if (_E_ != null)
        _E_(connectionInfo);
      System.GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IRaVpnTaskEvents.OnConnectionStateChanged(RaVpnConnectionInfo connectionInfo)
    {
      try
      {
        raise_OnConnectionStateChangedEvent(connectionInfo);
      }
      catch (Exception e)
      {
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
      ReleaseNativeResources();
    }

    public void Dispose()
    {
      // Dispose(true) ignores its flag and calls ReleaseNativeResources; SuppressFinalize follows.
      Dispose(true);
      System.GC.SuppressFinalize(this);
      System.GC.KeepAlive(this);
    }
  }
}
