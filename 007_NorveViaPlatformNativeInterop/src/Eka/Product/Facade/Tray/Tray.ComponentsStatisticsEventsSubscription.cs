/*
 * Ties a ComponentsStatisticsEvents instance to a native subscription. The constructor passes the
 * service locator, this object and the subscription to
 * NativeModule.SubscribeComponentsStatisticsEvents and stores the controller pointer. Disposal
 * runs DisposeInternal and then the base Dispose.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
    [Details.Interface(Id = 2829594184u)]
    public sealed partial class ComponentsStatisticsEventsSubscription : ComponentsStatisticsEvents
    {
        /// <summary>
        /// Assigned once, in the constructor, from the NativeModule result.
        /// </summary>
        private unsafe ISubscriptionController* m_subscriptionController;

        internal unsafe ComponentsStatisticsEventsSubscription(NativeLayouts.IObject* subscription, NativeLayouts.IServiceLocator* serviceLocator)
        {
            m_subscriptionController = NativeModule.SubscribeComponentsStatisticsEvents(serviceLocator, this, subscription);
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
                    // Kept in finally so the base Dispose still runs if DisposeInternal throws.
                    // The else branch repeats this with false.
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
