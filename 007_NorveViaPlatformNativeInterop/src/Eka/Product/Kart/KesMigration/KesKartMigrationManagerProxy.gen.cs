/*
 * Holds two types. KesKartMigrationManagerProxy's four IKesKartMigrationManager members each throw
 * the exception from NativeObjectCall.Absent(). KesKartMigrationDistributiveEvents turns the
 * native OnDistributiveIsReady callback into a managed event. The event class calls Subscribe on
 * the first handler added unless SetCleanupFunction has already marked it subscribed, and it hands
 * any handler exception to NativeInteropExceptionPolicy before answering true.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration
{
internal class KesKartMigrationManagerProxy : BaseProxy, IKesKartMigrationManager {
    internal unsafe KesKartMigrationManagerProxy(
        NativeLayouts.IObject* @object,
        NativeLayouts.IServiceLocator* serviceLocator)
        : base(@object, serviceLocator) {
    }
        bool global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration.IKesKartMigrationManager.IsMigrationAllowed() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        /// <summary>
        /// The Task-returning members throw at the call itself rather than returning a faulted
        /// task, so no await begins and the exception surfaces at the call site.
        /// </summary>
        global::System.Threading.Tasks.Task<global::NorveVia.Platform.NativeInterop.Eka.ResultCode> global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration.IKesKartMigrationManager.StartManual() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        global::System.Threading.Tasks.Task<global::NorveVia.Platform.NativeInterop.Eka.ResultCode> global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration.IKesKartMigrationManager.RequestSuspendBeforeMigrationAsync() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
        global::System.Threading.Tasks.Task<global::NorveVia.Platform.NativeInterop.Eka.ResultCode> global::NorveVia.Platform.NativeInterop.Eka.Product.Kart.KesMigration.IKesKartMigrationManager.RestoreKesKartMigrationTask() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
}

public partial class KesKartMigrationDistributiveEvents : IKesKartMigrationDistributiveEvents {
    public delegate void OnDistributiveIsReadyHandler();

    OnDistributiveIsReadyHandler m_OnDistributiveIsReadyHandler;

    unsafe CleanupFunctor* m_cleanupFunction;
    /// <summary>
    /// Starts at 0 and is set to 1 by the first add that wins the CompareExchange or by
    /// SetCleanupFunction. Nothing here sets it back.
    /// </summary>
    int m_isSubscribed;
    internal unsafe KesKartMigrationDistributiveEvents() {
        m_cleanupFunction = null;
        m_isSubscribed = 0;
    }
    internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction) {
        m_cleanupFunction = cleanupFunction;
        m_isSubscribed = 1;
    }

    public virtual T QueryInterface<T>()
    {
        throw new System.NotSupportedException();
    }

    public event OnDistributiveIsReadyHandler OnDistributiveIsReadyEvent {
        add {
            lock (this) { m_OnDistributiveIsReadyHandler += value; }
            // Only the caller that swaps 0 for 1 subscribes: the first add sees 0 and calls
            // Subscribe, and the second sees 1 and does not.
            if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) {
                Subscribe();
            }
        }
        remove {
            lock (this) { m_OnDistributiveIsReadyHandler -= value; }
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Invoke OnDistributiveIsReady event.
    /// </summary>
    public void raise_OnDistributiveIsReadyEvent() {
        // Copying the field first means a remove on another thread, between the check and the
        // call, cannot cause a null invocation.
        var target = m_OnDistributiveIsReadyHandler;
        if (target != null)
            target();
        GC.KeepAlive(this);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    bool IKesKartMigrationDistributiveEvents.OnDistributiveIsReady() {
        try {
            raise_OnDistributiveIsReadyEvent();
        }
        catch(Exception e) {
            NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(e);
        }
        GC.KeepAlive(this);
        // The native caller gets true, as one byte, even when a handler threw, as long as the
        // policy call returns.
        return true;
    }

    

    protected virtual void Subscribe() {
    }

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {
        Cleanup();
    }
    public void Dispose() {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
    
}
