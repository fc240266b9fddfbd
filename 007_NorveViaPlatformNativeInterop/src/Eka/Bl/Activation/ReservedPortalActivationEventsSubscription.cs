/*
 * Binds a ReservedPortalActivationEvents object to a native subscription. The constructor gets a
 * subscription controller from ControllerCreator for this object, and Dispose releases that
 * controller before the base class does its own teardown.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2784163118u)]
    public sealed partial class ReservedPortalActivationEventsSubscription : ReservedPortalActivationEvents
    {
        unsafe internal ReservedPortalActivationEventsSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
            m_subscriptionController = NorveVia.Platform.NativeInterop.Eka.Bl.Controllers.ControllerCreator.CreateReservedPortalActivationEventsController(serviceLocator, this, subscription);

            bool success = false;

            try
            {
                System.GC.KeepAlive(this);
                success = true;
            }
            finally
            {
                // success is still false only when the try block exits by an exception; then
                // base.Dispose(true) runs before that exception propagates.
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// Both branches release the controller first and reach the base Dispose through finally,
        /// so base teardown happens even if the release throws. The branches differ only in the
        /// flag passed down.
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
