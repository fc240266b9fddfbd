/*
 * Ties a RaVpnTaskEvents instance to a native subscription. The constructor hands the service
 * locator, this object and the subscription to NativeModule.SubscribeRaVpnTaskEvents and keeps the
 * returned controller. Disposal runs DisposeInternal first, then the base Dispose.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Ztna
{
    [Details.Interface(Id = 2062353079u)]
    public sealed partial class RaVpnTaskEventsSubscription : RaVpnTaskEvents
    {
        /// <summary>
        /// Assigned once, in the constructor, from the NativeModule result.
        /// </summary>
        private unsafe ISubscriptionController* m_subscriptionController;

        internal unsafe RaVpnTaskEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
            m_subscriptionController = NativeModule.SubscribeRaVpnTaskEvents(serviceLocator, this, subscription);
        }

        private void Destroy()
        {
            DisposeInternal();
        }

        protected sealed override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeInternal();
                }
                finally
                {
                    // In finally, so the base cleanup runs even when DisposeInternal throws. The
                    // false branch does the same with false.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    DisposeInternal();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
