/*
 * Ties a PlcStorageEvents instance to a native subscription. The constructor passes the service
 * locator, this object and the subscription to NativeModule.SubscribePlcStorageEvents and keeps
 * the controller pointer. Disposal runs DisposeInternal and then the base Dispose.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.PlcChecker
{
    [Details.Interface(Id = 2948531154u)]
    public sealed partial class PlcStorageEventsSubscription : PlcStorageEvents
    {
        /// <summary>
        /// Assigned once, in the constructor, from the NativeModule result.
        /// </summary>
        private unsafe ISubscriptionController* m_subscriptionController;

        internal unsafe PlcStorageEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
            m_subscriptionController = NativeModule.SubscribePlcStorageEvents(serviceLocator, this, subscription);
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
                    // In finally, so the base cleanup still runs when DisposeInternal throws. The
                    // false branch repeats this with false.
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
