/*
 * Ties a ChallengeResponseFacadeEvents instance to a native subscription. The constructor hands
 * the service locator, this object and the subscription to
 * NativeModule.SubscribeChallengeResponseFacadeEvents and keeps the returned controller. Disposal
 * runs DisposeInternal before the base Dispose.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
    [Details.Interface(Id = 1121026485u)]
    public sealed partial class ChallengeResponseFacadeEventsSubscription : ChallengeResponseFacadeEvents
    {
        /// <summary>
        /// Assigned once, in the constructor, from the NativeModule result.
        /// </summary>
        private unsafe ISubscriptionController* m_subscriptionController;

        internal unsafe ChallengeResponseFacadeEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
            m_subscriptionController = NativeModule.SubscribeChallengeResponseFacadeEvents(serviceLocator, this, subscription);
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
                    // Kept in finally so the base cleanup happens even when DisposeInternal
                    // throws. The else branch does the same with false.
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
