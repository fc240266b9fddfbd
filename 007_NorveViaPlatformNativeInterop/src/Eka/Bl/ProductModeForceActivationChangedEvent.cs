/*
 * Turns native calls to IProductModeForceActivationChangedEvent.OnForceModeActivationChanged into
 * OnForceModeActivationChangedEvent, which carries a ForcedProductMode. Handlers are added and
 * removed under a lock on the instance, and m_isSubscribed decides when the overridable Subscribe
 * hook runs. Handler exceptions go to NativeInteropExceptionPolicy, and Dispose and Destroy both
 * end in ReleaseNative.
 */
using System;
using System.Threading;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;

namespace NorveVia.Platform.NativeInterop.Eka.Bl {
    using NativeLayouts.Bl;

  public partial class ProductModeForceActivationChangedEvent : IProductModeForceActivationChangedEvent
  {
    internal unsafe ProductModeForceActivationChangedEvent()
    {
      m_cleanupFunction = null;
      m_isSubscribed = 0;
    }

    internal unsafe void SetCleanupFunction(CleanupFunctor *cleanupFunction)
    {
      m_cleanupFunction = cleanupFunction;
      // With the flag set to 1, later adds see an existing subscription and do not call Subscribe.
      m_isSubscribed = 1;
    }

    public virtual T QueryInterface<T>()
    {
      throw new NotSupportedException();
    }
    
    public delegate void OnForceModeActivationChangedHandler(ForcedProductMode mode);

    public event OnForceModeActivationChangedHandler OnForceModeActivationChangedEvent
    {
      add
      {
        lock (this) { m_OnForceModeActivationChangedHandler = (OnForceModeActivationChangedHandler)Delegate.Combine(m_OnForceModeActivationChangedHandler, value); }
        // CompareExchange returns the old value. The first add after construction sees 0, stores 1
        // and calls Subscribe. Later adds see 1 and skip it, and remove never resets the flag.
        if (Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
          Subscribe();
      }

      remove
      {
        lock (this) { m_OnForceModeActivationChangedHandler = (OnForceModeActivationChangedHandler)Delegate.Remove((Delegate)m_OnForceModeActivationChangedHandler, value); }
        GC.KeepAlive(this);
      }
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    public void raise_OnForceModeActivationChangedEvent(ForcedProductMode mode)
    {
      // The local copy keeps the null check and the invocation on one delegate, even if another
      // thread removes handlers in between.
      var l = m_OnForceModeActivationChangedHandler;
      if (l != null) 
      {
        l(mode);
      }
      GC.KeepAlive(this);
    }

    bool IProductModeForceActivationChangedEvent.OnForceModeActivationChanged(ForcedProductMode mode)
    {
      try
      {
        raise_OnForceModeActivationChangedEvent(mode);
      }
      catch (Exception X)
      {
        NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(X);
      }
      GC.KeepAlive(this);
      // Once the policy call returns, the method reports true whether or not a handler threw.
      return true;
    }

    protected virtual void Subscribe()
    {
    }

    private OnForceModeActivationChangedHandler m_OnForceModeActivationChangedHandler;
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
