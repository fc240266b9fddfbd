/*
 * Binds a UcpConnectionStatusEvent object to a native subscription. The constructor gets a
 * subscription controller from the Facade ControllerCreator, and Dispose releases that controller
 * before the base class does its own teardown.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2546311515u)]
    public sealed partial class UcpConnectionStatusEventSubscription : UcpConnectionStatusEvent
    {
        unsafe internal UcpConnectionStatusEventSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
            m_subscriptionController = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.Controllers.ControllerCreator.CreateUcpConnectionStatusEventController(serviceLocator, this, subscription);

            bool success = false;

            try
            {
                System.GC.KeepAlive(this);
                success = true;
            }
            finally
            {
                // success is still false only if the try block exits by an exception;
                // base.Dispose(true) then runs before the exception propagates.
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// The controller is released first in each branch, and the base Dispose sits in finally so
        /// it runs even if the release throws. The branches differ only in the flag passed down.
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
