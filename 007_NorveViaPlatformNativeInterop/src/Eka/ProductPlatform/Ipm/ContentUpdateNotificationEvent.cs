/*
 * Bridges native calls to IContentUpdateNotification.OnContentUpdated into OnContentUpdatedEvent,
 * passing the content type id and IContentArray through unchanged. Adds and removes lock the
 * instance. The first add while m_isSubscribed is 0 runs Subscribe, which does nothing unless
 * overridden. Handler exceptions are passed to NativeInteropExceptionPolicy, and disposal calls
 * ReleaseNative.
 */
using System;
using System.Threading;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm {
    using NativeLayouts.ProductPlatform.Ipm;
    using NativeLayouts;

  public partial class ContentUpdateNotification : IContentUpdateNotification
  {
    internal unsafe ContentUpdateNotification()
    {
      m_cleanupFunction = null;
      m_isSubscribed = 0;
    }

    internal unsafe void SetCleanupFunction(CleanupFunctor *cleanupFunction)
    {
      m_cleanupFunction = cleanupFunction;
      // Because this stores 1, an add after SetCleanupFunction finds the flag set and does not run
      // Subscribe.
      m_isSubscribed = 1;
    }

    public virtual T QueryInterface<T>()
    {
      throw new NotSupportedException();
    }
    
    public delegate void OnContentUpdatedHandler(uint contentTypeId, IContentArray contentArray);

    public event OnContentUpdatedHandler OnContentUpdatedEvent
    {
      add
      {
        lock (this) { m_OnContentUpdatedHandler = (OnContentUpdatedHandler)Delegate.Combine(m_OnContentUpdatedHandler, value); }
        // Example: a fresh instance holds 0, so the first add swaps in 1 and calls Subscribe. A
        // second add, or an add after every handler was removed, finds 1 and skips it.
        if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
          Subscribe();
      }

      remove
      {
        lock (this) { m_OnContentUpdatedHandler = (OnContentUpdatedHandler)Delegate.Remove((Delegate)m_OnContentUpdatedHandler, value); }
        GC.KeepAlive(this);
      }
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    public void raise_OnContentUpdatedEvent(uint contentTypeId, IContentArray contentArray)
    {
      // With no handlers the snapshot is null and nothing is called. Otherwise every combined
      // handler runs in invocation order with the same arguments.
      var l = m_OnContentUpdatedHandler;
      if (l != null) 
      {
        l(contentTypeId, contentArray);
      }
      GC.KeepAlive(this);
    }

    bool IContentUpdateNotification.OnContentUpdated(uint contentTypeId, IContentArray contentArray)
    {
      try
      {
        raise_OnContentUpdatedEvent(contentTypeId, contentArray);
      }
      catch (System.Exception X)
      {
        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(X);
      }
      GC.KeepAlive(this);
      return true;
    }

    protected virtual void Subscribe()
    {
    }

    private OnContentUpdatedHandler m_OnContentUpdatedHandler;
    private unsafe CleanupFunctor *m_cleanupFunction;
    private Int32 m_isSubscribed;
    protected virtual void Dispose(bool bDisposing)
    {
     
      if(bDisposing) 
      {
        ReleaseNative();
      }
      else
      {
        ReleaseNative();
      }
    }
    

    public void Dispose()
    {
   
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
    
    private void Destroy()
    {
       ReleaseNative();       
    }
    

  }
}
