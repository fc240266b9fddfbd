/*
 * Exposes IPersonalCloudStatusEvents.OnPersonalCloudStateChange as
 * OnPersonalCloudStateChangeEvent, whose handlers receive the enabled flag. The callback invokes a
 * copy of the current handler list, passes any exception to NativeInteropExceptionPolicy and
 * returns true. Adding the first handler calls Subscribe once, unless SetCleanupFunction has
 * already set m_isSubscribed.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
  public partial class PersonalCloudStatusEvents : IPersonalCloudStatusEvents
  {
    /// <summary>
    /// The enabled flag is marshalled as a one-byte bool when this delegate is marshalled.
    /// </summary>
    public delegate void OnPersonalCloudStateChangeHandler([MarshalAs(UnmanagedType.U1)] bool enabled);
    private OnPersonalCloudStateChangeHandler m_OnPersonalCloudStateChangeHandler = null;
    private unsafe CleanupFunctor* m_cleanupFunction = null;
    /// <summary>
    /// Written both by the add accessor's exchange and by SetCleanupFunction; once either sets it
    /// to 1, adds no longer call Subscribe.
    /// </summary>
    private int m_isSubscribed = 0;

    internal unsafe PersonalCloudStatusEvents()
    {
      m_cleanupFunction = null;
      m_isSubscribed = 0;
    }

    internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
    {
      m_cleanupFunction = cleanupFunction;
      m_isSubscribed = 1;
    }

    public virtual T QueryInterface<T>()
    {
      throw new System.NotSupportedException();
    }

    public event OnPersonalCloudStateChangeHandler OnPersonalCloudStateChangeEvent
    {
      add
      {
        lock (this) { m_OnPersonalCloudStateChangeHandler = (OnPersonalCloudStateChangeHandler)System.Delegate.Combine(m_OnPersonalCloudStateChangeHandler, value); }
        if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
          Subscribe();
      }
      remove
      {
        // After the last handler is removed, the field is null and raising does nothing, but
        // m_isSubscribed stays 1.
        lock (this) { m_OnPersonalCloudStateChangeHandler = (OnPersonalCloudStateChangeHandler)System.Delegate.Remove(m_OnPersonalCloudStateChangeHandler, value); }
        System.GC.KeepAlive(this);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void raise_OnPersonalCloudStateChangeEvent([MarshalAs(UnmanagedType.U1)] bool enabled)
    {
      OnPersonalCloudStateChangeHandler _E_ = m_OnPersonalCloudStateChangeHandler;
      if (_E_ != null)
        _E_(enabled);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Returns true after the handlers run, including when one threw and the policy handled it.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IPersonalCloudStatusEvents.OnPersonalCloudStateChange([MarshalAs(UnmanagedType.U1)] bool enabled)
    {
      try
      {
        raise_OnPersonalCloudStateChangeEvent(enabled);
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
      Dispose(true);
      System.GC.SuppressFinalize(this);
      // KeepAlive keeps this instance reachable until Dispose and SuppressFinalize have finished.
      System.GC.KeepAlive(this);
    }
  }
}
