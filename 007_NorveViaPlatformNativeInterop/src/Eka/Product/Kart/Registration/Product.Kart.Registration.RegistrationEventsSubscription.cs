/*
 * Ties a RegistrationEvents instance to a native subscription. The constructor passes the service
 * locator, this object and the subscription to NativeModule.SubscribeRegistrationEvents and stores
 * the returned controller pointer. Disposal runs DisposeInternal, then the base Dispose.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Registration
{
    [Details.Interface(Id = 2262243355u)]
    public sealed partial class RegistrationEventsSubscription : RegistrationEvents
    {
        /// <summary>
        /// Assigned once, in the constructor, from the NativeModule result.
        /// </summary>
        private unsafe ISubscriptionController* m_subscriptionController;

        internal unsafe RegistrationEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
            m_subscriptionController = NativeModule.SubscribeRegistrationEvents(serviceLocator, this, subscription);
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
                    // Kept in finally so the base Dispose runs even if DisposeInternal throws. The
                    // other branch mirrors this with false.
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
