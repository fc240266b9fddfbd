/*
 * Binds a RegisterPartnerLicenseEvent2 object to a native subscription. The constructor creates a
 * controller through the Facade ControllerCreator, and Dispose releases it before the base Dispose
 * runs Cleanup.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1095639865u)]
    public sealed partial class RegisterPartnerLicenseEvent2Subscription : RegisterPartnerLicenseEvent2
    {
        unsafe internal RegisterPartnerLicenseEvent2Subscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
            // Built from the service locator, this object and the native subscription; the raw
            // pointer is kept until Dispose.
            m_subscriptionController = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.Controllers.ControllerCreator.CreateRegisterPartnerLicenseEvent2Controller(serviceLocator, this, subscription);

            bool success = false;

            try
            {
                System.GC.KeepAlive(this);
                success = true;
            }
            finally
            {
                // success is false only when the try block threw; base.Dispose(true) then runs
                // Cleanup before the exception moves on.
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// Each branch releases the controller, then calls the base Dispose from finally, so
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
