/*
 * Binds a UcpAccountStatusEvent object to a native subscription. The constructor obtains a
 * controller from the Facade ControllerCreator for this object, and Dispose releases it before the
 * base class finishes teardown.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 3131123632u)]
    public sealed partial class UcpAccountStatusEventSubscription : UcpAccountStatusEvent
    {
        unsafe internal UcpAccountStatusEventSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
            m_subscriptionController = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.Controllers.ControllerCreator.CreateUcpAccountStatusEventController(serviceLocator, this, subscription);

            bool success = false;

            try
            {
                System.GC.KeepAlive(this);
                success = true;
            }
            finally
            {
                // This branch runs only when the try block exited by an exception;
                // base.Dispose(true) then runs before that exception propagates.
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// Both branches release the controller first and reach the base Dispose through finally,
        /// so base teardown still happens if the release throws; only the flag passed down differs.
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
