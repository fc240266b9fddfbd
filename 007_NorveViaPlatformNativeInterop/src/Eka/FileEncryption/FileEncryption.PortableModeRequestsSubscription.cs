/*
 * Ties a PortableModeRequests instance to a native subscription. The constructor gives the service
 * locator, this object and the subscription to NativeModule.SubscribePortableModeRequests and
 * keeps the controller pointer it returns. Disposal runs DisposeInternal and then the base
 * Dispose.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.FileEncryption
{
    [Details.Interface(Id = 1811636159u)]
    public sealed partial class PortableModeRequestsSubscription : PortableModeRequests
    {
        /// <summary>
        /// Assigned once, in the constructor, from the NativeModule result.
        /// </summary>
        private unsafe ISubscriptionController* m_subscriptionController;

        internal unsafe PortableModeRequestsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
            m_subscriptionController = NativeModule.SubscribePortableModeRequests(serviceLocator, this, subscription);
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
                    // Placed in finally so the base cleanup still runs when DisposeInternal
                    // throws. The false branch below does the same, passing false instead.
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
