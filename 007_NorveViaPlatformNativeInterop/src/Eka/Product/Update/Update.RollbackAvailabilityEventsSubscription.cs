/*
 * Ties a RollbackAvailabilityEvents instance to a native subscription. The constructor passes the
 * service locator, this object and the subscription to
 * NativeModule.SubscribeRollbackAvailabilityEvents and stores the controller pointer. Disposal
 * runs DisposeInternal and then the base Dispose.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Update
{
    [Details.Interface(Id = 1922634222u)]
    public sealed partial class RollbackAvailabilityEventsSubscription : RollbackAvailabilityEvents
    {
        /// <summary>
        /// Assigned once, in the constructor, from the NativeModule result.
        /// </summary>
        private unsafe ISubscriptionController* m_subscriptionController;

        internal unsafe RollbackAvailabilityEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
            m_subscriptionController = NativeModule.SubscribeRollbackAvailabilityEvents(serviceLocator, this, subscription);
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
                    // else branch mirrors this with false.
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
