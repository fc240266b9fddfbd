/*
 * Binds a GeoLocationAvailabilityEvents object to a native subscription. The constructor creates a
 * subscription controller through ControllerCreator, and Dispose releases it before the base
 * Dispose runs Cleanup.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3452787423u)]
    public sealed partial class GeoLocationAvailabilityEventsSubscription : GeoLocationAvailabilityEvents
    {
        unsafe internal GeoLocationAvailabilityEventsSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
            // The controller is built from the service locator, this object and the native
            // subscription pointer, and is held as a raw pointer until Dispose.
            m_subscriptionController = NorveVia.Platform.NativeInterop.Eka.Bl.Controllers.ControllerCreator.CreateGeoLocationAvailabilityEventsController(serviceLocator, this, subscription);

            bool success = false;

            try
            {
                System.GC.KeepAlive(this);
                success = true;
            }
            finally
            {
                // success stays false only if the try block is left by an exception; then
                // base.Dispose(true) runs Cleanup before the exception propagates.
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// Both branches release the controller, then reach the base Dispose in a finally, so
        /// Cleanup runs even if the release throws.
        /// </summary>
        unsafe protected sealed override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] System.Boolean disposing)
        {
            if (disposing)
            {
                try
                {
                    ReleaseSubscriptionController();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else                               // This will be called when object is finalized
            {
                try
                {
                    ReleaseSubscriptionController();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        
        unsafe private ISubscriptionController* m_subscriptionController;
    }
}
