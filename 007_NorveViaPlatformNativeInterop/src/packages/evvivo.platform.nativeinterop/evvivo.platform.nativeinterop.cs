/*
 * Maps native interfaces onto managed types in several namespaces. Proxy classes hand a native
 * object pointer and a service locator to BaseProxy. The two event classes take callbacks through
 * their explicit interface methods, pass them to a managed multicast delegate, and send handler
 * exceptions to NativeInteropExceptionPolicy instead of the native caller. Their first handler
 * triggers a single Subscribe call, guarded by an interlocked flag. The struct handle types in
 * Details return typed native record pointers from GetValue and expose their IStructHolder field.
 */
using System;
using System.Collections.Generic;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan;
using NorveVia.Platform.NativeInterop.Eka.PerformanceTools.TaskManagement;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Cf;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner;
using NorveVia.Platform.NativeInterop.Eka.Ksn.TimeControl;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.VulnerabilityPrevention
{
}
namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{





}
namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools.RegistryScan
{

}
namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{


}
namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools.TaskManagement
{

}
namespace NorveVia.Platform.NativeInterop.Eka.PerformanceTools
{

}
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{

}
namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn
{
/// <summary>
/// Proxy for ISettingsChanges that adds no members, so all of its state and behaviour lives in
/// BaseProxy.
/// </summary>
class SettingsChangesProxy : BaseProxy, ISettingsChanges
{
    /// <summary>
    /// Both native pointers go to BaseProxy unchanged.
    /// </summary>
    unsafe internal SettingsChangesProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

}

}
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
/// <summary>
/// Proxy for IKisKsdeIntegrationPolicy that adds no members beyond what BaseProxy provides.
/// </summary>
class KisKsdeIntegrationPolicyProxy : BaseProxy, IKisKsdeIntegrationPolicy
{
    unsafe internal KisKsdeIntegrationPolicyProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

}



}
namespace NorveVia.Platform.NativeInterop.Eka.Ksn.TimeControl
{

}
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{


}
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.AntiBanner
{

}
namespace NorveVia.Platform.NativeInterop.Eka.Cf
{

}
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{




public partial class UcpAccountInfoChangedEvent : IUcpAccountInfoChangedEvent
{
    /// <summary>
    /// Signature that every handler of OnAccountInfoChangedEvent must match; it receives the new
    /// AccountProfileInfo.
    /// </summary>
    public delegate void OnAccountInfoChangedHandler(AccountProfileInfo newInfo);

    /// <summary>
    /// Starting with m_isSubscribed at 0 is what lets the first handler added call Subscribe.
    /// </summary>
    unsafe internal UcpAccountInfoChangedEvent()
    {
        m_cleanupFunction = null;
        m_isSubscribed = 0;
    }

    /// <summary>
    /// Storing a cleanup functor also sets m_isSubscribed to 1, so after this call the
    /// CompareExchange in add returns 1 and Subscribe is skipped.
    /// </summary>
    unsafe internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
    {
        m_cleanupFunction = cleanupFunction;
        m_isSubscribed = 1;
    }

    /// <summary>
    /// Throws NotSupportedException for every T, so no other interface can be reached through this
    /// object.
    /// </summary>
    public virtual T QueryInterface<T>()
    {
        throw new NotSupportedException();
    }
    
    public event OnAccountInfoChangedHandler OnAccountInfoChangedEvent
    {
        add
        {
            // Combining under the lock stops two concurrent adds from each reading the old
            // delegate and dropping the other's handler.
            lock (this) { m_OnAccountInfoChangedHandler = (OnAccountInfoChangedHandler)Delegate.Combine(m_OnAccountInfoChangedHandler, value); }
            // CompareExchange swaps 0 for 1 atomically, so only the first add calls Subscribe,
            // even across threads; every later add reads 1 and skips it.
            if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
            {
                this.Subscribe();
            }
        }
        remove
        {
            // m_isSubscribed is not reset here, so after the last handler is removed a new add
            // does not call Subscribe again.
            lock (this) { m_OnAccountInfoChangedHandler = (OnAccountInfoChangedHandler)Delegate.Remove(m_OnAccountInfoChangedHandler, value); }
            System.GC.KeepAlive(this);
        }
    }

    [SpecialName]
    public void raise_OnAccountInfoChangedEvent(AccountProfileInfo newInfo)
    {
        // The field is copied to a local so a remove on another thread cannot null it between the
        // check and the call; the handlers run without the lock held.
        var handler = m_OnAccountInfoChangedHandler;
        if (handler != null)
        {
            handler(newInfo);
        }

        // Keeps this object reachable until every handler has returned.
        System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Entry point for the native callback; the bool is marshalled as one byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IUcpAccountInfoChangedEvent.OnAccountInfoChanged(AccountProfileInfo newInfo)
    {
        // An exception from any handler is passed to ProcessExceptionInEventHandler instead of
        // crossing back into native code, and the method returns true either way.
        try
        {
            this.raise_OnAccountInfoChangedEvent(newInfo);
        }
        catch (Exception e)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        System.GC.KeepAlive(this);
        return true;
    }

    private OnAccountInfoChangedHandler m_OnAccountInfoChangedHandler;

    /// <summary>
    /// Assigned only by SetCleanupFunction; null until then.
    /// </summary>
    unsafe private CleanupFunctor* m_cleanupFunction;
    /// <summary>
    /// Kept as an int rather than a bool so that Interlocked.CompareExchange can update it: 0 means
    /// not subscribed, 1 means subscribed.
    /// </summary>
    private int m_isSubscribed;

    /// <summary>
    /// Does nothing here; the add accessor calls it once, and a derived type can override it.
    /// </summary>
    virtual protected void Subscribe()
    {
    }

    /// <summary>
    /// Calls Cleanup directly, outside the Dispose pattern.
    /// </summary>
    void Destructor()
    {
        Cleanup();
    }

       /// <summary>
       /// Both branches call Cleanup, so disposing and the finalizer path do the same work.
       /// </summary>
       virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            Cleanup();
        }
        else
        {
            Cleanup();
        }
    }

    /// <summary>
    /// Finalization is suppressed only after Dispose(true) has run Cleanup.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }

}


}
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm
{
/// <summary>
/// Proxy for IIpmNewsProvider on top of BaseProxy.
/// </summary>
class IpmNewsProviderProxy : BaseProxy, IIpmNewsProvider
{
    unsafe internal IpmNewsProviderProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        /// <summary>
        /// Each explicit IIpmNewsProvider member here throws the exception returned by
        /// NativeObjectCall.Absent(), so a call through the interface raises that exception instead
        /// of reaching the native object.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsProvider.GetNews(ref global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.GenericNewsItem> @news) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsProvider.GetNewsItemTag(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.GenericNewsItem @item, ref string @tag) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsProvider.MarkNewsItemAsRead(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.GenericNewsItem @item) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsProvider.GetNewsWithContent(out global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IContentArray @result) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}

public partial class IpmNewsEvents : IIpmNewsEvents
{
    /// <summary>
    /// Takes no arguments, because the native callback carries no data.
    /// </summary>
    public delegate void OnNewsChangedHandler();

    /// <summary>
    /// m_isSubscribed begins at 0, so adding the first handler calls Subscribe.
    /// </summary>
    unsafe internal IpmNewsEvents()
    {
        m_cleanupFunction = null;
        m_isSubscribed = 0;
    }

    /// <summary>
    /// Setting the functor marks the object as subscribed, so a later add does not call Subscribe.
    /// </summary>
    unsafe internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
    {
        m_cleanupFunction = cleanupFunction;
        m_isSubscribed = 1;
    }

    /// <summary>
    /// Throws NotSupportedException whatever T is.
    /// </summary>
    public virtual T QueryInterface<T>()
    {
        throw new NotSupportedException();
    }
    
    public event OnNewsChangedHandler OnNewsChangedEvent
    {
        add
        {
            // The lock keeps concurrent combines from losing a handler.
            lock (this) { m_OnNewsChangedHandler = (OnNewsChangedHandler)Delegate.Combine(m_OnNewsChangedHandler, value); }
            // Only the add that moves the flag from 0 to 1 calls Subscribe.
            if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
            {
                this.Subscribe();
            }
        }
        remove
        {
            // Removing handlers leaves m_isSubscribed at 1.
            lock (this) { m_OnNewsChangedHandler = (OnNewsChangedHandler)Delegate.Remove(m_OnNewsChangedHandler, value); }
            System.GC.KeepAlive(this);
        }
    }

    [SpecialName]
    public void raise_OnNewsChangedEvent()
    {
        // A local snapshot guards against a concurrent remove between the null check and the call.
        var handler = m_OnNewsChangedHandler;
        if (handler != null)
        {
            handler();
        }

        System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Native-facing callback; handler exceptions go to the policy and true is always returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool IIpmNewsEvents.OnNewsChanged()
    {
        try
        {
            this.raise_OnNewsChangedEvent();
        }
        catch (Exception e)
        {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        System.GC.KeepAlive(this);
        return true;
    }

    private OnNewsChangedHandler m_OnNewsChangedHandler;

    unsafe private CleanupFunctor* m_cleanupFunction;
    /// <summary>
    /// An int so that it can be used with Interlocked.CompareExchange.
    /// </summary>
    private int m_isSubscribed;

    virtual protected void Subscribe()
    {
    }

    /// <summary>
    /// Runs Cleanup, as both Dispose branches do.
    /// </summary>
    void Destructor()
    {
        Cleanup();
    }

       virtual protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            Cleanup();
        }
        else
        {
            Cleanup();
        }
    }

    /// <summary>
    /// Runs Dispose(true), then suppresses finalization.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }

}

/// <summary>
/// Proxy for IIpmNewsProviderFactory on top of BaseProxy.
/// </summary>
class IpmNewsProviderFactoryProxy : BaseProxy, IIpmNewsProviderFactory
{
    unsafe internal IpmNewsProviderFactoryProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
    {
    }

        /// <summary>
        /// Throws the exception from NativeObjectCall.Absent() for any userSid and returns no
        /// provider.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsProvider global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.IIpmNewsProviderFactory.GetIpmNewsProvider(string @userSid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}

}
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{


}
namespace NorveVia.Platform.NativeInterop.Details
{
    internal partial struct AzmStructHandle
    {
        /// <summary>
        /// value() and op_Implicit both return the same NativeRecord15 pointer from GetValue.
        /// </summary>
        unsafe public NativeLayouts.types.NativeRecord15* value()
        {
            return GetValue();
        }
        [SpecialName]
        unsafe public NativeLayouts.types.NativeRecord15* op_Implicit()
        {
            return GetValue();
        }
        /// <summary>
        /// Returns the stored IStructHolder itself, not a copy of the record.
        /// </summary>
        public IStructHolder holder()
        {
            return m_value;
        }
        private IStructHolder m_value;
    }
    
    internal partial struct DftStructHandle
    {
        /// <summary>
        /// Typed accessor that returns the NativeRecord14 pointer from GetValue.
        /// </summary>
        [SpecialName]
        unsafe public NativeLayouts.types.NativeRecord14* op_Implicit()
        {
            return GetValue();
        }
        public IStructHolder holder()
        {
            return m_value;
        }
        private IStructHolder m_value;
    }
    
    internal partial struct AzoStructHandle
    {
        /// <summary>
        /// Returns the NativeRecord13 pointer from GetValue.
        /// </summary>
        [SpecialName]
        unsafe public NativeLayouts.types.NativeRecord13* op_Implicit()
        {
            return GetValue();
        }
        public IStructHolder holder()
        {
            return m_value;
        }
        private IStructHolder m_value;
    }
    
    internal partial struct DfuStructHandle
    {
        /// <summary>
        /// Returns the NativeRecord16 pointer from GetValue.
        /// </summary>
        [SpecialName]
        unsafe public NativeLayouts.types.NativeRecord16* op_Implicit()
        {
            return GetValue();
        }
        public IStructHolder holder()
        {
            return m_value;
        }
        private IStructHolder m_value;
    }
    
    internal partial struct AzuStructHandle
    {
        /// <summary>
        /// value() and op_Implicit both return the NativeRecord49 pointer from GetValue.
        /// </summary>
        unsafe public NativeLayouts.types.NativeRecord49* value()
        {
            return GetValue();
        }
        [SpecialName]
        unsafe public NativeLayouts.types.NativeRecord49* op_Implicit()
        {
            return GetValue();
        }
        public IStructHolder holder()
        {
            return m_value;
        }
        private IStructHolder m_value;
    }
    
} // Details
