/*
 * Relays native calls to IPrimaryLicenseChangedEvents.OnPrimaryLicenseChanged into
 * OnPrimaryLicenseChangedEvent, handing each handler the license cell with the new and previous
 * CheckInfo. Adding and removing handlers locks the instance. m_isSubscribed is an Int32 so
 * Interlocked can swap it, and it makes the add accessor run the Subscribe hook at most once. The
 * callback wraps the raise so handler exceptions reach NativeInteropExceptionPolicy, and Dispose
 * and Destroy release through ReleaseNative.
 */
using System;
using System.Threading;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing {
    using NativeLayouts.ProductPlatform.Licensing;

  public partial class PrimaryLicenseChangedEvents : IPrimaryLicenseChangedEvents
  {
    internal unsafe PrimaryLicenseChangedEvents()
    {
      m_cleanupFunction = null;
      m_isSubscribed = 0;
    }

    internal unsafe void SetCleanupFunction(CleanupFunctor *cleanupFunction)
    {
      m_cleanupFunction = cleanupFunction;
      // Storing 1 here marks the instance as subscribed, so no later add calls Subscribe.
      m_isSubscribed = 1;
    }

    public virtual T QueryInterface<T>()
    {
      throw new NotSupportedException();
    }
    
    public delegate void OnPrimaryLicenseChangedHandler(LicenseCell licenseCell, NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo newCheckInfo, NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo prevCheckInfo);

    public event OnPrimaryLicenseChangedHandler OnPrimaryLicenseChangedEvent
    {
      add
      {
        lock (this) { m_OnPrimaryLicenseChangedHandler = (OnPrimaryLicenseChangedHandler)Delegate.Combine(m_OnPrimaryLicenseChangedHandler, value); }
        // Only the add that changes 0 to 1 calls Subscribe, so two threads adding at once cannot
        // both run it.
        if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
          Subscribe();
      }

      remove
      {
        lock (this) { m_OnPrimaryLicenseChangedHandler = (OnPrimaryLicenseChangedHandler)Delegate.Remove((Delegate)m_OnPrimaryLicenseChangedHandler, value); }
        GC.KeepAlive(this);
      }
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    public void raise_OnPrimaryLicenseChangedEvent(LicenseCell licenseCell, NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo newCheckInfo, NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo prevCheckInfo)
    {
      // The snapshot is taken before the null check, so a concurrent remove that empties the list
      // cannot make the call hit null.
      var l = m_OnPrimaryLicenseChangedHandler;
      if (l != null) 
      {
        l(licenseCell, newCheckInfo, prevCheckInfo);
      }
      GC.KeepAlive(this);
    }

    bool IPrimaryLicenseChangedEvents.OnPrimaryLicenseChanged(LicenseCell licenseCell, NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo newCheckInfo, NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.CheckInfo prevCheckInfo)
    {
      try
      {
        raise_OnPrimaryLicenseChangedEvent(licenseCell, newCheckInfo, prevCheckInfo);
      }
      catch (Exception X)
      {
        // The policy receives the first exception thrown by a handler. Handlers after that one in
        // the invocation list do not run for this callback.
        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(X);
      }
      GC.KeepAlive(this);
      return true;
    }

    protected virtual void Subscribe()
    {
    }

    private OnPrimaryLicenseChangedHandler m_OnPrimaryLicenseChangedHandler;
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
      // KeepAlive keeps the instance reachable until Dispose(true) and SuppressFinalize have both
      // completed.
      GC.KeepAlive(this);
    }
    
    private void Destroy()
    {
       ReleaseNative();       
    }
    

  }
}
