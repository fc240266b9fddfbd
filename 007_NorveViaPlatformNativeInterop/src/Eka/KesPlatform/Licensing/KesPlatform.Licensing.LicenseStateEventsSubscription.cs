/*
 * Ties a LicenseStateEvents instance to a native subscription. The constructor hands the service
 * locator, this object and the subscription to NativeModule.SubscribeLicenseStateEvents and stores
 * the returned controller. Disposal runs DisposeInternal first and the base Dispose second.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KesPlatform.Licensing
{
    [Details.Interface(Id = 1653264306u)]
    public sealed partial class LicenseStateEventsSubscription : LicenseStateEvents
    {
        /// <summary>
        /// Assigned once, in the constructor, from the NativeModule result.
        /// </summary>
        private unsafe ISubscriptionController* m_subscriptionController;

        internal unsafe LicenseStateEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
            m_subscriptionController = NativeModule.SubscribeLicenseStateEvents(serviceLocator, this, subscription);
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
