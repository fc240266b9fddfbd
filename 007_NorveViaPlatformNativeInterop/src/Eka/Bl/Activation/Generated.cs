/*
 * Forwards callbacks from callback interfaces to managed .NET events, and declares proxy classes
 * for native service interfaces. Each events class keeps one multicast delegate field per event, a
 * cleanup functor pointer and an int flag. Adding a handler combines it into the field under a
 * lock, and the add that moves the flag from 0 to 1 calls the virtual Subscribe hook. The explicit
 * interface methods raise the matching event, pass any handler exception to
 * NativeInteropExceptionPolicy, and return true. Each proxy hands its native object and service
 * locator pointers to BaseProxy, and each interface member it declares throws the exception
 * returned by NativeObjectCall.Absent().
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    using System;
    using System.Collections.Generic;
    
        public partial class UcpHybridActivationScenarioRevokedEvents : global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpHybridActivationScenarioRevokedEvents
        {
            /// <summary>
            /// Handler signature for the revoked callback; the scenarioId string reaches each
            /// subscriber exactly as the interface method received it, with no null or format check
            /// here.
            /// </summary>
            public delegate void OnUcpHybridActivationScenarioRevokedHandler(string scenarioId);

            /// <summary>
            /// Combined invocation list for the event, null while no handler is attached. The add
            /// and remove accessors write it only inside lock(this), but the raise method reads it
            /// without the lock.
            /// </summary>
            OnUcpHybridActivationScenarioRevokedHandler m_OnUcpHybridActivationScenarioRevokedHandler;
            /// <summary>
            /// Starts as null and changes only when SetCleanupFunction assigns it; nothing in this
            /// class dereferences it.
            /// </summary>
            unsafe NorveVia.Platform.NativeInterop.Eka.CleanupFunctor* m_cleanupFunction;
            /// <summary>
            /// An int rather than a bool so Interlocked.CompareExchange can test and set it in one
            /// step. 0 means Subscribe has not been triggered yet, 1 means it has or a cleanup
            /// function was supplied; no code here sets it back to 0.
            /// </summary>
            int m_isSubscribed;

            /// <summary>
            /// Internal, so instances are created only inside this assembly; the explicit
            /// assignments put the object in the "not subscribed, no cleanup" state.
            /// </summary>
            internal unsafe UcpHybridActivationScenarioRevokedEvents()
            {
                m_cleanupFunction = null;
                m_isSubscribed = 0;
            }

            /// <summary>
            /// Setting the flag to 1 here means a later add no longer calls Subscribe. Example:
            /// SetCleanupFunction(p) runs first, then a handler is added; CompareExchange finds 1,
            /// returns 1, and Subscribe is skipped. This is a plain write, not an interlocked one,
            /// so it can race with a concurrent add.
            /// </summary>
            internal unsafe void SetCleanupFunction(NorveVia.Platform.NativeInterop.Eka.CleanupFunctor* cleanupFunction)
            {
                m_cleanupFunction = cleanupFunction;
                m_isSubscribed = 1;
            }

            /// <summary>
            /// Throws NotSupportedException for every T, so this object cannot be asked for any
            /// other interface through this method.
            /// </summary>
            public virtual T QueryInterface<T>()
            {
                throw new System.NotSupportedException();
            }

            /// <summary>
            /// Custom accessors replace the compiler-generated ones so that attaching the first
            /// handler can trigger Subscribe.
            /// </summary>
            public event OnUcpHybridActivationScenarioRevokedHandler OnUcpHybridActivationScenarioRevokedEvent {
                add {
                    // Delegate.Combine with a null field returns just the new handler. Adding the
                    // same handler twice stores two entries, and it then runs twice per raise. The
                    // lock stops two concurrent adds from losing one of their updates.
                    lock (this) { m_OnUcpHybridActivationScenarioRevokedHandler = (OnUcpHybridActivationScenarioRevokedHandler)System.Delegate.Combine(m_OnUcpHybridActivationScenarioRevokedHandler, value); }
                    // CompareExchange returns the old value, so only the one caller that sees 0
                    // calls Subscribe. If two threads add at once, one sees 0 and subscribes and
                    // the other sees 1. Subscribe runs after the handler is stored and outside the
                    // lock.
                    if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                    {
                        Subscribe();
                    }
                }
                remove {
                    // Delegate.Remove drops the last matching entry. Removing a handler that is
                    // not attached changes nothing, and removing the only one leaves null. The
                    // flag stays at 1, so removing every handler and adding one again does not
                    // call Subscribe a second time.
                    lock (this) { m_OnUcpHybridActivationScenarioRevokedHandler = (OnUcpHybridActivationScenarioRevokedHandler)System.Delegate.Remove(m_OnUcpHybridActivationScenarioRevokedHandler, value); }
                    // Keeps this instance reachable by the collector until the accessor has
                    // finished.
                    System.GC.KeepAlive(this);
                }
            }

            /// <summary>
            /// SpecialNameAttribute flags the method in metadata as a special name. It is public,
            /// so managed code can raise the event directly, bypassing the interface method and its
            /// exception handling.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialNameAttribute]
            public void raise_OnUcpHybridActivationScenarioRevokedEvent(string scenarioId)
            {
                // Copies the field to a local first, so a remove that sets it to null after the
                // check cannot cause a NullReferenceException. Handlers run in the order they were
                // added. An exception from one skips the rest and leaves this method, because
                // there is no try here.
                OnUcpHybridActivationScenarioRevokedHandler handler = m_OnUcpHybridActivationScenarioRevokedHandler;
                if (handler != null)
                {
                    handler(scenarioId);
                }
                // Holds the instance alive until every handler has returned.
                System.GC.KeepAlive(this);
            }

            /// <summary>
            /// Marshals the bool result as a single byte.
            /// </summary>
            [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool Eka.Bl.Activation.IUcpHybridActivationScenarioRevokedEvents.OnUcpHybridActivationScenarioRevoked(string scenarioId)
            {
                // Catching here keeps handler exceptions from leaving the interface method;
                // ProcessExceptionInEventHandler decides what happens to them instead.
                try
                {
                    raise_OnUcpHybridActivationScenarioRevokedEvent(scenarioId);
                }
                catch (System.Exception __exception__)
                {
                    NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__exception__);
                }
                // Keeps this instance alive across the whole callback, including the
                // exception-policy call.
                System.GC.KeepAlive(this);
                // The result is true in every case: no handlers attached, all handlers succeeded,
                // or one threw and was handed to the policy.
                return true;
            }

            /// <summary>
            /// Hook with an empty body in this class. The add accessors call it at most once per
            /// instance, because the flag can go from 0 to 1 only once.
            /// </summary>
            protected virtual void Subscribe()
            {

            }

            
            
            /// <summary>
            /// Private, and only delegates to DoDispose, so it ends the same way as the Dispose
            /// overloads.
            /// </summary>
            void Destroy()
            {
                DoDispose();
            }
            
            
            
            /// <summary>
            /// Both branches call DoDispose, so the result is the same whether disposing is true or
            /// false.
            /// </summary>
            protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    DoDispose();
                }
                else
                {
                    DoDispose();
                }
            }
            
            /// <summary>
            /// Public disposal path: Dispose(true), then SuppressFinalize so the runtime will not
            /// run a finalizer for this object afterwards.
            /// </summary>
            public void Dispose()
            {
                Dispose(true);
                System.GC.SuppressFinalize(this);
                // Keeps the object reachable until disposal and finalizer suppression have
                // completed.
                System.GC.KeepAlive(this);
            }
        }

        public partial class UcpScenarioRejectedEvents : global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IUcpScenarioRejectedEvents
        {
            /// <summary>
            /// Parameterless handler: the rejection callback carries no data to subscribers.
            /// </summary>
            public delegate void OnUcpScenarioRejectedHandler();

            /// <summary>
            /// Null when no subscriber is attached; updated under lock(this) by the accessors and
            /// read lock-free by the raise method.
            /// </summary>
            OnUcpScenarioRejectedHandler m_OnUcpScenarioRejectedHandler;
            unsafe NorveVia.Platform.NativeInterop.Eka.CleanupFunctor* m_cleanupFunction;
            /// <summary>
            /// Same 0/1 subscription flag as in the revoked-events class; only one event shares it
            /// here.
            /// </summary>
            int m_isSubscribed;

            /// <summary>
            /// Creates an instance with no cleanup functor and the flag at 0, so the first handler
            /// added will trigger Subscribe.
            /// </summary>
            internal unsafe UcpScenarioRejectedEvents()
            {
                m_cleanupFunction = null;
                m_isSubscribed = 0;
            }

            /// <summary>
            /// Also marks the instance as subscribed, which stops a later add from calling
            /// Subscribe.
            /// </summary>
            internal unsafe void SetCleanupFunction(NorveVia.Platform.NativeInterop.Eka.CleanupFunctor* cleanupFunction)
            {
                m_cleanupFunction = cleanupFunction;
                m_isSubscribed = 1;
            }

            /// <summary>
            /// Any type argument leads to NotSupportedException.
            /// </summary>
            public virtual T QueryInterface<T>()
            {
                throw new System.NotSupportedException();
            }

            public event OnUcpScenarioRejectedHandler OnUcpScenarioRejectedEvent {
                add {
                    // Combining under the lock keeps concurrent subscriptions from overwriting
                    // each other; duplicates are kept as separate entries.
                    lock (this) { m_OnUcpScenarioRejectedHandler = (OnUcpScenarioRejectedHandler)System.Delegate.Combine(m_OnUcpScenarioRejectedHandler, value); }
                    // Only the first add on this instance sees 0 and reaches Subscribe; every
                    // later add, including one after all handlers were removed, sees 1.
                    if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                    {
                        Subscribe();
                    }
                }
                remove {
                    // Removing the final handler leaves the field null, and the raise method then
                    // does nothing.
                    lock (this) { m_OnUcpScenarioRejectedHandler = (OnUcpScenarioRejectedHandler)System.Delegate.Remove(m_OnUcpScenarioRejectedHandler, value); }
                    System.GC.KeepAlive(this);
                }
            }

            [System.Runtime.CompilerServices.SpecialNameAttribute]
            public void raise_OnUcpScenarioRejectedEvent()
            {
                // The local snapshot protects the null check below from a concurrent remove.
                OnUcpScenarioRejectedHandler handler = m_OnUcpScenarioRejectedHandler;
                if (handler != null)
                {
                    // A handler that throws stops the remaining handlers; the exception goes to
                    // the caller of this method.
                    handler();
                }
                System.GC.KeepAlive(this);
            }

            [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool Eka.Bl.Activation.IUcpScenarioRejectedEvents.OnUcpScenarioRejected()
            {
                // Exceptions from subscribers go to the exception policy instead of leaving the
                // callback.
                try
                {
                    raise_OnUcpScenarioRejectedEvent();
                }
                catch (System.Exception __exception__)
                {
                    NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__exception__);
                }
                System.GC.KeepAlive(this);
                // Always true, even when a handler threw.
                return true;
            }

            /// <summary>
            /// Empty here; reached at most once per instance through the add accessor.
            /// </summary>
            protected virtual void Subscribe()
            {

            }

            
            
            void Destroy()
            {
                // Only forwards to DoDispose.
                DoDispose();
            }
            
            
            
            protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
            {
                // The disposing flag does not change the outcome; DoDispose runs either way.
                if (disposing)
                {
                    DoDispose();
                }
                else
                {
                    DoDispose();
                }
            }
            
            public void Dispose()
            {
                // Disposes, then tells the runtime to skip finalization for this instance.
                Dispose(true);
                System.GC.SuppressFinalize(this);
                System.GC.KeepAlive(this);
            }
        }

}

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services
{
    using System;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Proxy for the splash screen interface. Its three members all throw, so none of them returns
    /// a result through this class.
    /// </summary>
    internal class SplashScreenProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.ISplashScreen
    {
        /// <summary>
        /// Passes both raw pointers straight to BaseProxy; this class keeps no state of its own.
        /// </summary>
        internal unsafe SplashScreenProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Throws the exception produced by NativeObjectCall.Absent() instead of returning a bool.
        /// SetProgress and Close below do the same, whatever percent value is passed.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.ISplashScreen.Show() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.ISplashScreen.SetProgress(uint @percent) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.ISplashScreen.Close() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

    /// <summary>
    /// Proxy for the process event publisher; each of its four publish members throws instead of
    /// returning.
    /// </summary>
    internal class ProcessEventPublisherProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.IProcessEventPublisher
    {
        /// <summary>
        /// The object and service locator pointers are handed to BaseProxy unchanged.
        /// </summary>
        internal unsafe ProcessEventPublisherProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Throws from NativeObjectCall.Absent(); the remaining publish members below behave the
        /// same way.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.IProcessEventPublisher.PublishRuntimeInitialized() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.IProcessEventPublisher.PublishDecidersInitialized() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.IProcessEventPublisher.PublishMainWindowShown() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.IProcessEventPublisher.PublishSafeBrowserLaunchFailed() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

    /// <summary>
    /// Proxy for the product controller interface; each of its seven members throws the exception
    /// that NativeObjectCall.Absent() returns.
    /// </summary>
    internal class ProductControllerProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.IProductController
    {
        /// <summary>
        /// Only forwards the native pointers to the base class.
        /// </summary>
        internal unsafe ProductControllerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.IProductController.ExitApplication() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The arguments list is never read, because the member throws before using it; a null list
        /// behaves the same as a filled one.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.IProductController.RestartGui(global::System.Collections.Generic.IList<string> @arguments) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.IProductController.SilentlyRestartGui() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.IProductController.ExitClient() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Both flags are ignored and the member throws for every combination of values.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.IProductController.ConnectRemoteHost(bool @useLastConnectionCreds, bool @isServiceStopped) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.IProductController.RestartGuiAsAdmin() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.IProductController.ProcessRemotingFailure() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Runtime
{
    using System;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Proxy for the runtime facade; the three list-returning members and Reset all throw.
    /// </summary>
    internal class RuntimeFacadeProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Ui.Runtime.IRuntimeFacade
    {
        /// <summary>
        /// Pointers go straight to BaseProxy.
        /// </summary>
        internal unsafe RuntimeFacadeProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// The overload taking an int domain id throws whatever heapType and domainId are passed.
        /// </summary>
        global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl.VirtualMemoryArea> global::NorveVia.Platform.NativeInterop.Eka.Ui.Runtime.IRuntimeFacade.GetDomainHeapRegions(global::NorveVia.Platform.NativeInterop.Eka.Ui.Runtime.HeapType @heapType, int @domainId) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The overload taking a DomainType behaves the same as the int overload: it throws instead
        /// of returning a region list.
        /// </summary>
        global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl.VirtualMemoryArea> global::NorveVia.Platform.NativeInterop.Eka.Ui.Runtime.IRuntimeFacade.GetDomainHeapRegions(global::NorveVia.Platform.NativeInterop.Eka.Ui.Runtime.HeapType @heapType, global::NorveVia.Platform.NativeInterop.Eka.Ui.Runtime.DomainType @domainType) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Throws and never returns a list, empty or otherwise.
        /// </summary>
        global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl.VirtualMemoryArea> global::NorveVia.Platform.NativeInterop.Eka.Ui.Runtime.IRuntimeFacade.GetHeapRegions() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Ui.Runtime.IRuntimeFacade.Reset() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}

namespace NorveVia.Platform.NativeInterop.Details
{
    internal partial struct AwkStructHandle {
        /// <summary>
        /// Holder object behind the handle; holder() returns this same reference.
        /// </summary>
        IStructHolder m_value;
        /// <summary>
        /// Returns the pointer that GetValue() yields.
        /// </summary>
        public unsafe NativeLayouts.types.NativeRecord69 * value() { return GetValue(); }
        /// <summary>
        /// Returns the same GetValue() result as value(), so both calls give the same pointer.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute]
        public unsafe NativeLayouts.types.NativeRecord69 * op_Implicit() { return GetValue(); }
        /// <summary>
        /// Gives callers the stored holder reference as it is.
        /// </summary>
        public IStructHolder holder(){return m_value;}
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl
{
    using System;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Proxy for the idle mode manager; both members throw rather than return a ResultCode.
    /// </summary>
    internal class IdleModeManagerProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl.IIdleModeManager
    {
        /// <summary>
        /// Forwards the native pointers to BaseProxy.
        /// </summary>
        internal unsafe IdleModeManagerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// The areas list is not examined; the member throws for any list, including null or empty.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl.IIdleModeManager.StartIdleMode(global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl.VirtualMemoryArea> @areas) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Throws in place of returning a ResultCode.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl.IIdleModeManager.StopIdleMode() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

    /// <summary>
    /// Proxy for the memory prefetcher; both members throw.
    /// </summary>
    internal class MemoryPrefetcherProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl.IMemoryPrefetcher
    {
        /// <summary>
        /// Hands the pointers to the base class unchanged.
        /// </summary>
        internal unsafe MemoryPrefetcherProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl.IMemoryPrefetcher.PrefetchMemoryAreas() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Throws for every WarmupLibrariesTarget value.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl.IMemoryPrefetcher.WarmupLibraries(global::NorveVia.Platform.NativeInterop.Eka.Ui.Services.MemoryControl.WarmupLibrariesTarget @target) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Proxy for the driver blockings log; its only member throws.
    /// </summary>
    internal class DriverBlockingsLogProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IDriverBlockingsLog
    {
        /// <summary>
        /// Passes the native pointers to BaseProxy.
        /// </summary>
        internal unsafe DriverBlockingsLogProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Throws instead of returning a list, so callers never get an empty collection from this
        /// proxy.
        /// </summary>
        global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.Bl.DriverBlocking.DriverBlocking> global::NorveVia.Platform.NativeInterop.Eka.Bl.IDriverBlockingsLog.GetLastBlockings() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}

namespace NorveVia.Platform.NativeInterop.Details
{
    internal partial struct DelegateStructHandle {
        /// <summary>
        /// Holder reference returned unchanged by holder().
        /// </summary>
        IStructHolder m_value;
        /// <summary>
        /// Unlike the other handle, this one has no value() method; this method is its only way to
        /// read the pointer from GetValue().
        /// </summary>
        [System.Runtime.CompilerServices.SpecialNameAttribute]
        public unsafe NativeLayouts.types.NativeBlock003 * op_Implicit() { return GetValue(); }
        /// <summary>
        /// Returns the stored holder.
        /// </summary>
        public IStructHolder holder(){return m_value;}
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Kis.Ui
{
    using System;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Installer proxy; both members throw.
    /// </summary>
    internal class KlProductInstallerProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductInstaller
    {
        /// <summary>
        /// Only forwards the pointers.
        /// </summary>
        internal unsafe KlProductInstallerProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductInstaller.StartInstaller() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Throws rather than returning a capabilities bit value.
        /// </summary>
        uint global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductInstaller.GetInstallerCapabilities() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

    /// <summary>
    /// Proxy for the integration service; every one of its five members throws.
    /// </summary>
    internal class ZalsalioIntegrationServiceProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioIntegrationService
    {
        /// <summary>
        /// Forwards the object and service locator pointers to BaseProxy.
        /// </summary>
        internal unsafe ZalsalioIntegrationServiceProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        ZalsalioInstallationState global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioIntegrationService.GetInstallationState() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioIntegrationService.StartDownload() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioIntegrationService.CancelDownload() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Throws, so no path string, empty or not, is produced.
        /// </summary>
        string global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioIntegrationService.GetZalsalioInstallerPath() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Throws for any promoScenario value instead of returning an installer proxy.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductInstaller global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioIntegrationService.GetInstaller(ZalsalioPromoScenario @promoScenario) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

    public partial class KlProductDownloadEvents : global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IKlProductDownloadEvents
    {
        /// <summary>
        /// The result code is passed to subscribers unchanged; this class does not interpret it.
        /// </summary>
        public delegate void DownloadCompletedHandler(int result);
        public delegate void DownloadInvalidatedHandler();
        public delegate void DownloadStartedHandler();
        /// <summary>
        /// dl, total and eta reach handlers as received; nothing checks that dl is at most total or
        /// that total is non-zero.
        /// </summary>
        public delegate void ProgressChangedHandler(ulong dl, ulong total, uint eta);

        /// <summary>
        /// Four independent invocation lists, one per event, all guarded by the same lock(this).
        /// </summary>
        ProgressChangedHandler m_ProgressChangedHandler;
        DownloadCompletedHandler m_DownloadCompletedHandler;
        DownloadInvalidatedHandler m_DownloadInvalidatedHandler;
        DownloadStartedHandler m_DownloadStartedHandler;
        unsafe NorveVia.Platform.NativeInterop.Eka.CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// One flag shared by all four events. Example: adding a DownloadStarted handler first
        /// moves it from 0 to 1 and calls Subscribe; adding a ProgressChanged handler afterwards
        /// sees 1 and does not call Subscribe again.
        /// </summary>
        int m_isSubscribed;

        /// <summary>
        /// Begins with no cleanup functor and the shared flag at 0.
        /// </summary>
        internal unsafe KlProductDownloadEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Sets the shared flag, so adding a handler to any of the four events afterwards skips
        /// Subscribe.
        /// </summary>
        internal unsafe void SetCleanupFunction(NorveVia.Platform.NativeInterop.Eka.CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        /// <summary>
        /// Throws NotSupportedException for every T.
        /// </summary>
        public virtual T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }

        public event ProgressChangedHandler ProgressChangedEvent {
            add {
                // Combines under the instance lock, which the other three events also use, so
                // their updates are serialized as well.
                lock (this) { m_ProgressChangedHandler = (ProgressChangedHandler)System.Delegate.Combine(m_ProgressChangedHandler, value); }
                // Whichever of the four add accessors first sees 0 is the one that calls
                // Subscribe.
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove {
                lock (this) { m_ProgressChangedHandler = (ProgressChangedHandler)System.Delegate.Remove(m_ProgressChangedHandler, value); }
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute]
        public void raise_ProgressChangedEvent(ulong dl, ulong total, uint eta)
        {
            // Reads the snapshot without locking, so a handler added while the event is being
            // raised may not run this time.
            ProgressChangedHandler handler = m_ProgressChangedHandler;
            if (handler != null)
            {
                // The three values are passed straight through in the same order.
                handler(dl, total, eta);
            }
            System.GC.KeepAlive(this);
        }

        [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool Kis.Ui.IKlProductDownloadEvents.ProgressChanged(ulong dl, ulong total, uint eta)
        {
            // A throwing progress handler is handed to the policy, and the callback still reports
            // success.
            try
            {
                raise_ProgressChangedEvent(dl, total, eta);
            }
            catch (System.Exception __exception__)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__exception__);
            }
            System.GC.KeepAlive(this);
            // Always true, whatever the handlers did.
            return true;
        }

        public event DownloadCompletedHandler DownloadCompletedEvent {
            add {
                // Duplicate completion handlers are kept and each runs once per raise.
                lock (this) { m_DownloadCompletedHandler = (DownloadCompletedHandler)System.Delegate.Combine(m_DownloadCompletedHandler, value); }
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove {
                lock (this) { m_DownloadCompletedHandler = (DownloadCompletedHandler)System.Delegate.Remove(m_DownloadCompletedHandler, value); }
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute]
        public void raise_DownloadCompletedEvent(int result)
        {
            // Snapshot protects against a concurrent remove between the check and the call.
            DownloadCompletedHandler handler = m_DownloadCompletedHandler;
            if (handler != null)
            {
                handler(result);
            }
            System.GC.KeepAlive(this);
        }

        [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool Kis.Ui.IKlProductDownloadEvents.DownloadCompleted(int result)
        {
            try
            {
                // Forwards the result code unchanged to the raise method.
                raise_DownloadCompletedEvent(result);
            }
            catch (System.Exception __exception__)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__exception__);
            }
            System.GC.KeepAlive(this);
            // The return value does not reflect the result code or any handler failure.
            return true;
        }

        public event DownloadInvalidatedHandler DownloadInvalidatedEvent {
            add {
                // Same locked combine as the other events; the shared flag check follows.
                lock (this) { m_DownloadInvalidatedHandler = (DownloadInvalidatedHandler)System.Delegate.Combine(m_DownloadInvalidatedHandler, value); }
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove {
                lock (this) { m_DownloadInvalidatedHandler = (DownloadInvalidatedHandler)System.Delegate.Remove(m_DownloadInvalidatedHandler, value); }
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute]
        public void raise_DownloadInvalidatedEvent()
        {
            // With no handler the method does nothing except keep the instance alive.
            DownloadInvalidatedHandler handler = m_DownloadInvalidatedHandler;
            if (handler != null)
            {
                handler();
            }
            System.GC.KeepAlive(this);
        }

        [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool Kis.Ui.IKlProductDownloadEvents.DownloadInvalidated()
        {
            // Exceptions from invalidation handlers are routed to the exception policy.
            try
            {
                raise_DownloadInvalidatedEvent();
            }
            catch (System.Exception __exception__)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__exception__);
            }
            System.GC.KeepAlive(this);
            return true;
        }

        public event DownloadStartedHandler DownloadStartedEvent {
            add {
                // The started event goes through the same shared subscription flag.
                lock (this) { m_DownloadStartedHandler = (DownloadStartedHandler)System.Delegate.Combine(m_DownloadStartedHandler, value); }
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove {
                lock (this) { m_DownloadStartedHandler = (DownloadStartedHandler)System.Delegate.Remove(m_DownloadStartedHandler, value); }
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute]
        public void raise_DownloadStartedEvent()
        {
            // Local copy avoids a null dereference if the last handler is removed concurrently.
            DownloadStartedHandler handler = m_DownloadStartedHandler;
            if (handler != null)
            {
                handler();
            }
            System.GC.KeepAlive(this);
        }

        [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool Kis.Ui.IKlProductDownloadEvents.DownloadStarted()
        {
            try
            {
                // Raising happens inside try so the callback always reaches the true return.
                raise_DownloadStartedEvent();
            }
            catch (System.Exception __exception__)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__exception__);
            }
            System.GC.KeepAlive(this);
            return true;
        }

        /// <summary>
        /// Empty hook; the four add accessors together call it at most once per instance.
        /// </summary>
        protected virtual void Subscribe()
        {

        }

        
        
        void Destroy()
        {
            // Forwards to DoDispose.
            DoDispose();
        }
        
        
        
        /// <summary>
        /// Ignores the disposing flag; both branches call DoDispose.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DoDispose();
            }
            else
            {
                DoDispose();
            }
        }
        
        /// <summary>
        /// Disposes, suppresses finalization, then keeps the object alive to the end of the call.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }

    public partial class ZalsalioDownloadEvents : global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioDownloadEvents
    {
        /// <summary>
        /// Same four handler shapes as in the previous download events class, declared again as
        /// nested types of this class, so its delegates are distinct types.
        /// </summary>
        public delegate void DownloadCompletedHandler(int result);
        public delegate void DownloadInvalidatedHandler();
        public delegate void DownloadStartedHandler();
        public delegate void ProgressChangedHandler(ulong dl, ulong total, uint eta);

        /// <summary>
        /// One invocation list per event; all are written under lock(this) and read without it.
        /// </summary>
        ProgressChangedHandler m_ProgressChangedHandler;
        DownloadCompletedHandler m_DownloadCompletedHandler;
        DownloadInvalidatedHandler m_DownloadInvalidatedHandler;
        DownloadStartedHandler m_DownloadStartedHandler;
        unsafe NorveVia.Platform.NativeInterop.Eka.CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// A single flag covers all four events, so the first add to any of them triggers
        /// Subscribe.
        /// </summary>
        int m_isSubscribed;

        /// <summary>
        /// Starts unsubscribed with no cleanup functor.
        /// </summary>
        internal unsafe ZalsalioDownloadEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Marks the instance subscribed, so later adds skip Subscribe.
        /// </summary>
        internal unsafe void SetCleanupFunction(NorveVia.Platform.NativeInterop.Eka.CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        /// <summary>
        /// Always throws NotSupportedException.
        /// </summary>
        public virtual T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }

        public event ProgressChangedHandler ProgressChangedEvent {
            add {
                // Combining a null field with value yields value alone.
                lock (this) { m_ProgressChangedHandler = (ProgressChangedHandler)System.Delegate.Combine(m_ProgressChangedHandler, value); }
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove {
                lock (this) { m_ProgressChangedHandler = (ProgressChangedHandler)System.Delegate.Remove(m_ProgressChangedHandler, value); }
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute]
        public void raise_ProgressChangedEvent(ulong dl, ulong total, uint eta)
        {
            // The snapshot keeps the null check and the call consistent.
            ProgressChangedHandler handler = m_ProgressChangedHandler;
            if (handler != null)
            {
                handler(dl, total, eta);
            }
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Marshals the bool result as one byte.
        /// </summary>
        [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool Kis.Ui.IKlProductDownloadEvents.ProgressChanged(ulong dl, ulong total, uint eta)
        {
            try
            {
                // Progress values go to the raise method unchanged.
                raise_ProgressChangedEvent(dl, total, eta);
            }
            catch (System.Exception __exception__)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__exception__);
            }
            System.GC.KeepAlive(this);
            // Reports true even when a handler threw.
            return true;
        }

        public event DownloadCompletedHandler DownloadCompletedEvent {
            add {
                // Stores the handler before the shared flag check, so it is in place before
                // Subscribe runs.
                lock (this) { m_DownloadCompletedHandler = (DownloadCompletedHandler)System.Delegate.Combine(m_DownloadCompletedHandler, value); }
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove {
                lock (this) { m_DownloadCompletedHandler = (DownloadCompletedHandler)System.Delegate.Remove(m_DownloadCompletedHandler, value); }
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute]
        public void raise_DownloadCompletedEvent(int result)
        {
            // Subscribers receive the integer result exactly as passed in.
            DownloadCompletedHandler handler = m_DownloadCompletedHandler;
            if (handler != null)
            {
                handler(result);
            }
            System.GC.KeepAlive(this);
        }

        [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool Kis.Ui.IKlProductDownloadEvents.DownloadCompleted(int result)
        {
            try
            {
                // Any exception from a completion handler goes to the exception policy.
                raise_DownloadCompletedEvent(result);
            }
            catch (System.Exception __exception__)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__exception__);
            }
            System.GC.KeepAlive(this);
            // Constant true result.
            return true;
        }

        public event DownloadInvalidatedHandler DownloadInvalidatedEvent {
            add {
                // Locked combine; duplicates stay as separate entries.
                lock (this) { m_DownloadInvalidatedHandler = (DownloadInvalidatedHandler)System.Delegate.Combine(m_DownloadInvalidatedHandler, value); }
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove {
                lock (this) { m_DownloadInvalidatedHandler = (DownloadInvalidatedHandler)System.Delegate.Remove(m_DownloadInvalidatedHandler, value); }
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute]
        public void raise_DownloadInvalidatedEvent()
        {
            // Nothing is invoked when the field is null.
            DownloadInvalidatedHandler handler = m_DownloadInvalidatedHandler;
            if (handler != null)
            {
                handler();
            }
            System.GC.KeepAlive(this);
        }

        [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool Kis.Ui.IKlProductDownloadEvents.DownloadInvalidated()
        {
            try
            {
                raise_DownloadInvalidatedEvent();
            }
            catch (System.Exception __exception__)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__exception__);
            }
            System.GC.KeepAlive(this);
            // True regardless of the outcome.
            return true;
        }

        public event DownloadStartedHandler DownloadStartedEvent {
            add {
                // A later add on this event after any other event's first add does not reach
                // Subscribe.
                lock (this) { m_DownloadStartedHandler = (DownloadStartedHandler)System.Delegate.Combine(m_DownloadStartedHandler, value); }
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove {
                lock (this) { m_DownloadStartedHandler = (DownloadStartedHandler)System.Delegate.Remove(m_DownloadStartedHandler, value); }
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute]
        public void raise_DownloadStartedEvent()
        {
            // The local snapshot decides which handlers run for this raise.
            DownloadStartedHandler handler = m_DownloadStartedHandler;
            if (handler != null)
            {
                handler();
            }
            System.GC.KeepAlive(this);
        }

        [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool Kis.Ui.IKlProductDownloadEvents.DownloadStarted()
        {
            try
            {
                raise_DownloadStartedEvent();
            }
            catch (System.Exception __exception__)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__exception__);
            }
            System.GC.KeepAlive(this);
            // Always returns true.
            return true;
        }

        /// <summary>
        /// Empty hook, called at most once per instance.
        /// </summary>
        protected virtual void Subscribe()
        {

        }

        
        
        void Destroy()
        {
            // Only calls DoDispose.
            DoDispose();
        }
        
        
        
        /// <summary>
        /// Both branches end in DoDispose.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DoDispose();
            }
            else
            {
                DoDispose();
            }
        }
        
        /// <summary>
        /// Disposes, then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }

    public partial class ZalsalioInstallationDetectionEvents : global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.IZalsalioInstallationDetectionEvents
    {
        /// <summary>
        /// The installation state value is forwarded to subscribers without validation.
        /// </summary>
        public delegate void InstallationStateChangedHandler(global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.ZalsalioInstallationState state);

        /// <summary>
        /// Null until a handler is added; null again after the last one is removed.
        /// </summary>
        InstallationStateChangedHandler m_InstallationStateChangedHandler;
        unsafe NorveVia.Platform.NativeInterop.Eka.CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// Set to 1 by the first add or by SetCleanupFunction; it never returns to 0 here.
        /// </summary>
        int m_isSubscribed;

        /// <summary>
        /// Initial state: no cleanup functor, not subscribed.
        /// </summary>
        internal unsafe ZalsalioInstallationDetectionEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Also sets the flag, so Subscribe is skipped on later adds.
        /// </summary>
        internal unsafe void SetCleanupFunction(NorveVia.Platform.NativeInterop.Eka.CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        /// <summary>
        /// NotSupportedException for any requested type.
        /// </summary>
        public virtual T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }

        public event InstallationStateChangedHandler InstallationStateChangedEvent {
            add {
                // Combine under lock, then the one-time subscription check.
                lock (this) { m_InstallationStateChangedHandler = (InstallationStateChangedHandler)System.Delegate.Combine(m_InstallationStateChangedHandler, value); }
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)
                {
                    Subscribe();
                }
            }
            remove {
                // Removing the last handler leaves the list null but keeps the flag at 1.
                lock (this) { m_InstallationStateChangedHandler = (InstallationStateChangedHandler)System.Delegate.Remove(m_InstallationStateChangedHandler, value); }
                System.GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute]
        public void raise_InstallationStateChangedEvent(global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.ZalsalioInstallationState state)
        {
            // Snapshot read guards against a concurrent remove.
            InstallationStateChangedHandler handler = m_InstallationStateChangedHandler;
            if (handler != null)
            {
                handler(state);
            }
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// The bool result is marshalled as a single byte.
        /// </summary>
        [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool Kis.Ui.IZalsalioInstallationDetectionEvents.InstallationStateChanged(global::NorveVia.Platform.NativeInterop.Eka.Kis.Ui.ZalsalioInstallationState state)
        {
            try
            {
                // Any exception from a state handler goes to the exception policy.
                raise_InstallationStateChangedEvent(state);
            }
            catch (System.Exception __exception__)
            {
                NorveVia.Platform.NativeInterop.Eka.NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(__exception__);
            }
            System.GC.KeepAlive(this);
            // Returns true for every outcome.
            return true;
        }

        /// <summary>
        /// Empty hook, triggered at most once per instance.
        /// </summary>
        protected virtual void Subscribe()
        {

        }

        
        
        void Destroy()
        {
            // Delegates to DoDispose.
            DoDispose();
        }
        
        
        
        /// <summary>
        /// DoDispose runs whether disposing is true or false.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                DoDispose();
            }
            else
            {
                DoDispose();
            }
        }
        
        /// <summary>
        /// Disposes, then marks the object as not needing finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }

}

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System;
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Proxy for the data share interface; each of its six members throws.
    /// </summary>
    internal class ZalsalioDataShareProxy : NorveVia.Platform.NativeInterop.Details.BaseProxy, global::NorveVia.Platform.NativeInterop.Eka.Bl.IZalsalioDataShare
    {
        /// <summary>
        /// Passes the native pointers to BaseProxy.
        /// </summary>
        internal unsafe ZalsalioDataShareProxy(NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }
        /// <summary>
        /// Throws before touching data, so the caller's struct passed by ref keeps its prior
        /// contents.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IZalsalioDataShare.GetPasswordsStatistics(ref global::NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics.PasswordStatistics @data) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The sid string and the ref struct are left untouched because the member throws first.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IZalsalioDataShare.GetPasswordsStatisticsForUser(string @sid, ref global::NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics.PasswordStatistics @data) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Same as the password statistics member: throws and leaves the ref argument as it was.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IZalsalioDataShare.GetDocumentsStatistics(ref global::NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics.DocumentStatistics @data) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IZalsalioDataShare.GetDocumentsStatisticsForUser(string @sid, ref global::NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.StorageStatistics.DocumentStatistics @data) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Throws for any sid; status is not written.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.IZalsalioDataShare.GetZalsalioBrowserExtensionInstallStatus(string @sid, ref global::NorveVia.Platform.NativeInterop.Eka.ZalsalioIntegration.ExtensionsStorage.ZalsalioBrowserExtensionInstallStatus @status) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Throws rather than returning a flag, whatever sid is passed.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.IZalsalioDataShare.IsZalsalioNeedPromo(string @sid) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }

}
