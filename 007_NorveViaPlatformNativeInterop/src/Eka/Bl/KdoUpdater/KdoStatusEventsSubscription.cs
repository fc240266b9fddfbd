/*
 * Binds a KdoStatusEvents object to a native subscription. The constructor creates a subscription
 * controller through the KdoUpdater ControllerCreator, and Dispose releases it before the base
 * Dispose runs Cleanup.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3008797848u)]
    public sealed partial class KdoStatusEventsSubscription : KdoStatusEvents
    {
        unsafe internal KdoStatusEventsSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
            // Built from the service locator, this object and the native subscription; the raw
            // pointer is kept until Dispose.
            m_subscriptionController = NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater.Controllers.ControllerCreator.CreateKdoStatusEventsController(serviceLocator, this, subscription);

            bool success = false;

            try
            {
                System.GC.KeepAlive(this);
                success = true;
            }
            finally
            {
                // success is false here only when the try block threw; base.Dispose(true) then
                // runs Cleanup before the exception moves on.
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// Each branch releases the controller and then, through finally, calls the base Dispose,
        /// so Cleanup still runs if the release throws.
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
