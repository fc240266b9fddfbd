/*
 * Bridges reserved-portal license activation between native and managed code in both directions.
 * The proxy implements IReservedPortalLicenseActivation over a native object and service locator,
 * but each of its five members throws the exception returned by NativeObjectCall.Absent().
 * ReservedPortalActivationEvents receives native callbacks through explicit interface methods,
 * raises the matching managed event and returns true. Adding the first handler to either event
 * sets a shared flag and calls Subscribe. SetCleanupFunction also marks the object as subscribed,
 * and both Dispose and the finalizer call ReleaseSubscription.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using NorveVia.Platform.NativeInterop.Details;
using eka;
using eka.bl;
using NorveVia.NativeInterop.SEH;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    internal class ReservedPortalLicenseActivationProxy : BaseProxy, IReservedPortalLicenseActivation
    {
        internal unsafe ReservedPortalLicenseActivationProxy(IObject* @object, IServiceLocator* serviceLocator) : base(@object, serviceLocator) { }
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IReservedPortalLicenseActivation.GetReservedLicenseInfo(out global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.ReservedPortalLicenseInfo @licenseInfo) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.ReservedLicenseStatus global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IReservedPortalLicenseActivation.GetLicenseStatus() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IReservedPortalLicenseActivation.SetManualActivationRequired() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IReservedPortalLicenseActivation.SetSuccessScenarioCompleted() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.Activation.IReservedPortalLicenseActivation.IsSuccessScenarioNeeded() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
    }
    public partial class ReservedPortalActivationEvents : IReservedPortalActivationEvents
    {
        /// <summary>
        /// Multicast delegates behind the two events; add and remove rebuild them under lock(this),
        /// and the raise methods read them without the lock.
        /// </summary>
        private OnLicenseStatusChangedHandler m_OnLicenseStatusChangedHandler;
        private OnReservedPortalLicenseChangedHandler m_OnReservedPortalLicenseChangedHandler;
        /// <summary>
        /// Null until SetCleanupFunction stores a functor.
        /// </summary>
        private unsafe CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// Starts at 0 and is shared by both events; the compare-exchange in add lets only one
        /// concurrent first add call Subscribe, and removing handlers does not reset it.
        /// </summary>
        private int m_isSubscribed;

        public event OnLicenseStatusChangedHandler OnLicenseStatusChangedEvent {
            add {
lock (this) { @m_OnLicenseStatusChangedHandler = ((OnLicenseStatusChangedHandler)(System.Delegate.Combine(m_OnLicenseStatusChangedHandler, value))); }
                // Only the add that changes the flag from 0 to 1 subscribes; later adds, to either
                // event, only combine delegates.
                if ((Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)) {
                    Subscribe();
                }
            }
            remove {
lock (this) { @m_OnLicenseStatusChangedHandler = ((OnLicenseStatusChangedHandler)(System.Delegate.Remove(m_OnLicenseStatusChangedHandler, value))); }
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnLicenseStatusChangedEvent(ReservedLicenseStatus newStatus, ReservedLicenseStatus oldStatus)
        {
            // Copies the delegate first so a concurrent remove cannot leave it null between the
            // check and the call.
            OnLicenseStatusChangedHandler localEventHandler = m_OnLicenseStatusChangedHandler;
            if ((localEventHandler != null)) {
                localEventHandler(newStatus, oldStatus);
            }
        }
        /// <summary>
        /// Called from native code: an exception from a managed handler goes to the exception
        /// policy instead of crossing the native boundary, and the method returns true whether or
        /// not a handler threw.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IReservedPortalActivationEvents.OnLicenseStatusChanged(ReservedLicenseStatus newStatus, ReservedLicenseStatus oldStatus)
        {
            try {
                raise_OnLicenseStatusChangedEvent(newStatus, oldStatus);
            } catch (System.Exception exc) {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
            }
            return true;
        }
        public event OnReservedPortalLicenseChangedHandler OnReservedPortalLicenseChangedEvent {
            add {
lock (this) { @m_OnReservedPortalLicenseChangedHandler = ((OnReservedPortalLicenseChangedHandler)(System.Delegate.Combine(m_OnReservedPortalLicenseChangedHandler, value))); }
                if ((Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0)) {
                    Subscribe();
                }
            }
            remove {
lock (this) { @m_OnReservedPortalLicenseChangedHandler = ((OnReservedPortalLicenseChangedHandler)(System.Delegate.Remove(m_OnReservedPortalLicenseChangedHandler, value))); }
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnReservedPortalLicenseChangedEvent()
        {
            OnReservedPortalLicenseChangedHandler localEventHandler = m_OnReservedPortalLicenseChangedHandler;
            if ((localEventHandler != null)) {
                localEventHandler();
            }
        }
        /// <summary>
        /// Same pattern as OnLicenseStatusChanged: raise, route any exception to the policy, then
        /// return true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IReservedPortalActivationEvents.OnReservedPortalLicenseChanged()
        {
            try {
                raise_OnReservedPortalLicenseChangedEvent();
            } catch (System.Exception exc) {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(exc);
            }
            return true;
        }
        /// <summary>
        /// Does nothing here; an override runs when the first handler is added to either event.
        /// </summary>
        protected virtual void Subscribe()
        {
        }
        internal unsafe ReservedPortalActivationEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }
        /// <summary>
        /// Runs ReleaseSubscription even when Dispose was never called.
        /// </summary>
        ~ReservedPortalActivationEvents()
        {
            Destroy();
        }
        void Destroy()
        {
            ReleaseSubscription();
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            ReleaseSubscription();
        }
        /// <summary>
        /// Suppresses finalization after releasing, so the finalizer does not call
        /// ReleaseSubscription a second time.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Stores the native cleanup functor and marks the object subscribed, so adding handlers
        /// afterwards does not call Subscribe.
        /// </summary>
        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }
        public virtual T QueryInterface<T>()
        {
            // No interface can be queried from this events object; every type argument throws.
            throw new System.NotSupportedException();
        }
        public delegate void OnLicenseStatusChangedHandler(ReservedLicenseStatus newStatus, ReservedLicenseStatus oldStatus);
        public delegate void OnReservedPortalLicenseChangedHandler();
    }
}
