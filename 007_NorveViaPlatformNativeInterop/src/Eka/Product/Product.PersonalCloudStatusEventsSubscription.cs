/*
 * Ties a PersonalCloudStatusEvents instance to a native subscription. The constructor hands the
 * service locator, this object and the subscription to
 * NativeModule.SubscribePersonalCloudStatusEvents and keeps the controller pointer. Disposal runs
 * DisposeInternal first and the base Dispose second.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    [Details.Interface(Id = 3724102698u)]
    public sealed partial class PersonalCloudStatusEventsSubscription : PersonalCloudStatusEvents
    {
        /// <summary>
        /// Assigned once, in the constructor, from the NativeModule result.
        /// </summary>
        private unsafe ISubscriptionController* m_subscriptionController;

        internal unsafe PersonalCloudStatusEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
            m_subscriptionController = NativeModule.SubscribePersonalCloudStatusEvents(serviceLocator, this, subscription);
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
                    // In finally so the base cleanup still happens when DisposeInternal throws.
                    // The else branch does the same, passing false.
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
