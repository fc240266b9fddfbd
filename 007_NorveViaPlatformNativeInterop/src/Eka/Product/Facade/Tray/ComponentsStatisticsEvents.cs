/*
 * Forwards each IComponentsStatisticsEvents.OnChanged call, with its ComponentsStatistics value,
 * to subscribers of OnChangedEvent. Handler exceptions are routed to NativeInteropExceptionPolicy,
 * after which the interface method returns true. The first subscription triggers Subscribe once
 * per instance, unless SetCleanupFunction came first.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
  public partial class ComponentsStatisticsEvents : IComponentsStatisticsEvents
  {
    public delegate void OnChangedHandler(ComponentsStatistics statistics);
    private OnChangedHandler m_OnChangedHandler = null;
    private unsafe CleanupFunctor* m_cleanupFunction = null;
    private int m_isSubscribed = 0;

    internal unsafe ComponentsStatisticsEvents()
    {
      m_cleanupFunction = null;
      m_isSubscribed = 0;
    }

    internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
    {
      m_cleanupFunction = cleanupFunction;
      // Marking the instance as subscribed here means a later add will not call Subscribe.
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
        // Combine and Remove each return a new delegate, so the field is replaced under the lock
        // rather than changed in place.
        lock (this) { m_OnChangedHandler = (OnChangedHandler)System.Delegate.Combine(m_OnChangedHandler, value); }
        // Example: the first add sees 0, sets 1 and subscribes; every later add sees 1 and skips.
        if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
          Subscribe();
      }
      remove
      {
        lock (this) { m_OnChangedHandler = (OnChangedHandler)System.Delegate.Remove(m_OnChangedHandler, value); }
        System.GC.KeepAlive(this);
      }
    }

    [System.Runtime.CompilerServices.SpecialName]
    public void raise_OnChangedEvent(ComponentsStatistics statistics)
    {
      OnChangedHandler _E_ = m_OnChangedHandler;
      if (_E_ != null)
        _E_(statistics);
      System.GC.KeepAlive(this);
    }

    /// <summary>
    /// U1 marshals the returned bool as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IComponentsStatisticsEvents.OnChanged(ComponentsStatistics statistics)
    {
      try
      {
        raise_OnChangedEvent(statistics);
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
      // The disposing argument makes no difference here.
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
