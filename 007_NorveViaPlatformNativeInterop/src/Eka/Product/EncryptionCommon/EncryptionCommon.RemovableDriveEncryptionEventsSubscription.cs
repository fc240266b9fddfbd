/*
 * Ties a RemovableDriveEncryptionEvents instance to a native subscription. The constructor passes
 * the service locator, this object and the subscription to
 * NativeModule.SubscribeRemovableDriveEncryptionEvents and stores the controller pointer. Disposal
 * runs DisposeInternal, then the base Dispose.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
    [Details.Interface(Id = 3244723612u)]
    public sealed partial class RemovableDriveEncryptionEventsSubscription : RemovableDriveEncryptionEvents
    {
        /// <summary>
        /// Assigned once, in the constructor, from the NativeModule result.
        /// </summary>
        private unsafe ISubscriptionController* m_subscriptionController;

        internal unsafe RemovableDriveEncryptionEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
            m_subscriptionController = NativeModule.SubscribeRemovableDriveEncryptionEvents(serviceLocator, this, subscription);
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
                    // The finally block makes the base Dispose run even if DisposeInternal throws.
                    // The else branch mirrors this, passing false.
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
