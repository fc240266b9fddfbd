/*
 * Binds a UcpOwnerIdChangedEvent object to a native subscription. The constructor obtains a
 * controller from the Facade ControllerCreator for this object, and Dispose releases it before the
 * base class finishes teardown.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 1714990866u)]
    public sealed partial class UcpOwnerIdChangedEventSubscription : UcpOwnerIdChangedEvent
    {
        unsafe internal UcpOwnerIdChangedEventSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
            m_subscriptionController = NorveVia.Platform.NativeInterop.Eka.Ucp.Facade.Controllers.ControllerCreator.CreateUcpOwnerIdChangedEventController(serviceLocator, this, subscription);

            bool success = false;

            try
            {
                System.GC.KeepAlive(this);
                success = true;
            }
            finally
            {
                // Reached with success false only when the try block threw; base.Dispose(true)
                // then runs before the exception propagates.
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// Both branches release the controller first, and finally guarantees the base Dispose runs
        /// even if that release throws. Only the flag handed to the base differs.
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
