/*
 * Ties an FdePasswordRequestEvents instance to a native subscription. The constructor gives the
 * service locator, this object and the subscription to
 * NativeModule.SubscribeFdePasswordRequestEvents and stores the returned controller pointer.
 * Disposal runs DisposeInternal first, then the base Dispose.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.DiskEncryption.Facade
{
    [Details.Interface(Id = 3688089301u)]
    public sealed partial class FdePasswordRequestEventsSubscription : FdePasswordRequestEvents
    {
        /// <summary>
        /// Assigned once, in the constructor, from the NativeModule result.
        /// </summary>
        private unsafe ISubscriptionController* m_subscriptionController;

        internal unsafe FdePasswordRequestEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
            m_subscriptionController = NativeModule.SubscribeFdePasswordRequestEvents(serviceLocator, this, subscription);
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
                    // else branch mirrors this, passing false.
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
