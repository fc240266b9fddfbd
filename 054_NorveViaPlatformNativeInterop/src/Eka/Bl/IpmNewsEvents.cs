/*
 * Turns native news-changed callbacks into a managed event. The first handler added calls
 * Subscribe once per instance, unless SetCleanupFunction has already marked the object subscribed.
 * Removing handlers never unsubscribes. Each native callback raises the event, sends any handler
 * exception to NativeInteropExceptionPolicy and reports success.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  public partial class IpmNewsEvents : IIpmNewsEvents
  {
    private IpmNewsEvents.OnNewsChangedHandler m_OnNewsChangedHandler;
    private unsafe CleanupFunctor* m_cleanupFunction;
    /// <summary>
    /// Holds 0 until the first handler add or SetCleanupFunction sets it to 1, and it is never
    /// reset.
    /// </summary>
    private int m_isSubscribed;

    internal unsafe IpmNewsEvents()
    {
      m_cleanupFunction = (CleanupFunctor*) 0;
      m_isSubscribed = 0;
    }

    internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
    {
      m_cleanupFunction = cleanupFunction;
      m_isSubscribed = 1;
    }

    public virtual T QueryInterface<T>()
    {
      throw new NotSupportedException();
    }

    public event IpmNewsEvents.OnNewsChangedHandler OnNewsChangedEvent
    {
      add
      {
        lock (this) { m_OnNewsChangedHandler = (IpmNewsEvents.OnNewsChangedHandler) Delegate.Combine((Delegate) m_OnNewsChangedHandler, (Delegate) value); }
        // CompareExchange lets only one adder move the flag from 0 to 1, so simultaneous first
        // adds still call Subscribe just once.
        if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) != 0)
          return;
        this.Subscribe();
      }
      remove
      {
        lock (this) { m_OnNewsChangedHandler = (IpmNewsEvents.OnNewsChangedHandler) Delegate.Remove((Delegate) m_OnNewsChangedHandler, (Delegate) value); }
      }
    }

    [SpecialName]
    public void raise_OnNewsChangedEvent()
    {
      // Copying the delegate first stops a concurrent remove from nulling it between the check and
      // the call.
      IpmNewsEvents.OnNewsChangedHandler onNewsChangedHandler = m_OnNewsChangedHandler;
      if (onNewsChangedHandler == null)
        return;
      onNewsChangedHandler();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IIpmNewsEvents.OnNewsChanged()
    {
      try
      {
        raise_OnNewsChangedEvent();
      }
      catch (Exception ex)
      {
        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler.Invoke(ex);
      }
      // Returns true even when a handler threw.
      return true;
    }

    protected virtual void Subscribe()
    {
    }

    private void Destroy()
    {
      this.ljx();
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      this.ljx();
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
    }

    public delegate void OnNewsChangedHandler();
  }
}
