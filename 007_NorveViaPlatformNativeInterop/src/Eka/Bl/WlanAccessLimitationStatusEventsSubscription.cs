/*
 * Binds a WlanAccessLimitationStatusEvents object to a native subscription. The constructor
 * obtains a subscription controller from ControllerCreator for this object, and Dispose releases
 * that controller before passing teardown to the base class.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 4045805488u)]
    public sealed partial class WlanAccessLimitationStatusEventsSubscription : WlanAccessLimitationStatusEvents
    {
        unsafe internal WlanAccessLimitationStatusEventsSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
            m_subscriptionController = NorveVia.Platform.NativeInterop.Eka.Bl.Controllers.ControllerCreator.CreateWlanAccessLimitationStatusEventsController(serviceLocator, this, subscription);

            bool success = false;

            try
            {
                System.GC.KeepAlive(this);
                success = true;
            }
            finally
            {
                // This branch runs only if the try block exited by an exception, and
                // base.Dispose(true) then runs before the exception propagates.
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// The controller is released first in both branches, and the base Dispose sits in finally
        /// so it still runs if the release throws; only the flag passed down differs.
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
