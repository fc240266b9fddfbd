/*
 * Converts native calls to IProductFeatureProviderEvent.OnFeaturesStatusChanged into
 * OnFeaturesStatusChangedEvent, giving handlers the list of changed ProductFeatureInfo entries as
 * received. Handler changes happen under a lock on the instance, and the first add while
 * m_isSubscribed is 0 runs the Subscribe hook. Handler exceptions are routed to
 * NativeInteropExceptionPolicy, and disposal calls ReleaseNative.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform {
    using NativeLayouts.ProductPlatform;
    using NativeLayouts;

  public partial class ProductFeatureProviderEvent : IProductFeatureProviderEvent
  {
    internal unsafe ProductFeatureProviderEvent()
    {
      m_cleanupFunction = null;
      m_isSubscribed = 0;
    }

    internal unsafe void SetCleanupFunction(CleanupFunctor *cleanupFunction)
    {
      m_cleanupFunction = cleanupFunction;
      // After this, m_isSubscribed is 1, so adding handlers no longer triggers Subscribe.
      m_isSubscribed = 1;
    }

    public virtual T QueryInterface<T>()
    {
      throw new NotSupportedException();
    }
    
    public delegate void OnFeaturesStatusChangedHandler(IList<ProductFeatureInfo> changedFeaturesStatus);

    public event OnFeaturesStatusChangedHandler OnFeaturesStatusChangedEvent
    {
      add
      {
        lock (this) { m_OnFeaturesStatusChangedHandler = (OnFeaturesStatusChangedHandler)Delegate.Combine(m_OnFeaturesStatusChangedHandler, value); }
        // Example: on a new instance the first add sees 0, writes 1 and calls Subscribe once.
        // Removing all handlers and adding again does not call it a second time.
        if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
          Subscribe();
      }

      remove
      {
        lock (this) { m_OnFeaturesStatusChangedHandler = (OnFeaturesStatusChangedHandler)Delegate.Remove((Delegate)m_OnFeaturesStatusChangedHandler, value); }
        GC.KeepAlive(this);
      }
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    public void raise_OnFeaturesStatusChangedEvent(IList<ProductFeatureInfo> changedFeaturesStatus)
    {
      // The list is passed on as is, so handlers see a null or empty list exactly as the caller of
      // OnFeaturesStatusChanged passed it. With no handlers nothing is invoked.
      var l = m_OnFeaturesStatusChangedHandler;
      if (l != null) 
      {
        l(changedFeaturesStatus);
      }
      GC.KeepAlive(this);
    }

    bool IProductFeatureProviderEvent.OnFeaturesStatusChanged(IList<ProductFeatureInfo> changedFeaturesStatus)
    {
      try
      {
        raise_OnFeaturesStatusChangedEvent(changedFeaturesStatus);
      }
      catch (System.Exception X)
      {
        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(X);
      }
      GC.KeepAlive(this);
      // Returns true once the exception policy has handled any handler failure, or directly when
      // all handlers succeed.
      return true;
    }

    protected virtual void Subscribe()
    {
    }

    private OnFeaturesStatusChangedHandler m_OnFeaturesStatusChangedHandler;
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
