// Stand-in for the native side of the LicenseAccountBasedChangeEvent subscription: the sink is built, no native source attaches it.
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// The account-based licence change events, subscribed as the other event subscriptions of the
    /// interop are (the interface id is the one the native object factory names for it).
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 486716764u)]
    public sealed partial class LicenseAccountBasedChangeEventSubscription : LicenseAccountBasedChangeEvent
    {
        unsafe internal LicenseAccountBasedChangeEventSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
            m_subscriptionController = CreateSubscriptionController(serviceLocator, this, subscription);

            bool success = false;
            try
            {
                // Prevents finalization of this object before the controller has been created.
                GC.KeepAlive(this);
                success = true;
            }
            finally
            {
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Stand-in for the native subscription controller: the controller that ties the sink to the
        /// native subscription object belongs to the native product (a host that can't be had here),
        /// so none is made and the sink receives no native callbacks.
        /// </summary>
        private static unsafe ISubscriptionController* CreateSubscriptionController(eka.IServiceLocator* serviceLocator, LicenseAccountBasedChangeEvent sink, eka.IObject* subscription)
        {
            return null;
        }

        /// <summary>
        /// The controller is the native product's, so releasing it drops the pointer.
        /// </summary>
        private unsafe void ReleaseSubscriptionController()
        {
            m_subscriptionController = null;
        }

        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            try
            {
                ReleaseSubscriptionController();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        unsafe private ISubscriptionController* m_subscriptionController;
    }
}
