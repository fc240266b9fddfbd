/*
 * Ties a CryptoArchiveEvents instance to a native subscription. CryptoArchiveEvents comes from the
 * Eka.Product.CryptoArchive namespace imported above. The constructor hands the service locator,
 * this object and the subscription to NativeModule.SubscribeCryptoArchiveEvents and keeps the
 * controller. Disposal runs DisposeInternal before the base Dispose.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Product.CryptoArchive;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
    [Details.Interface(Id = 303753723u)]
    public sealed partial class CryptoArchiveEventsSubscription : CryptoArchiveEvents
    {
        /// <summary>
        /// Assigned once, in the constructor, from the NativeModule result.
        /// </summary>
        private unsafe ISubscriptionController* m_subscriptionController;

        internal unsafe CryptoArchiveEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
            m_subscriptionController = NativeModule.SubscribeCryptoArchiveEvents(serviceLocator, this, subscription);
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
                    // else branch passes false the same way.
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
