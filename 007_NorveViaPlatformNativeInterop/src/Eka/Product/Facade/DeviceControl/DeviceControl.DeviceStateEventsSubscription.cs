/*
 * Ties a DeviceStateEvents instance to a native subscription. The constructor hands the service
 * locator, this object and the subscription to NativeModule.SubscribeDeviceStateEvents and keeps
 * the returned controller. Disposal runs DisposeInternal first and the base Dispose after.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl
{
    [Details.Interface(Id = 2657708201u)]
    public sealed partial class DeviceStateEventsSubscription : DeviceStateEvents
    {
        /// <summary>
        /// Assigned once, in the constructor, from the NativeModule result.
        /// </summary>
        private unsafe ISubscriptionController* m_subscriptionController;

        internal unsafe DeviceStateEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
            m_subscriptionController = NativeModule.SubscribeDeviceStateEvents(serviceLocator, this, subscription);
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
                    // The false branch does the same with false.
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
