/*
 * Managed side of a subscription to VAPM status events. The constructor obtains a subscription
 * controller from Module1.vbb, passing the service locator, this object and the native
 * subscription, and keeps it in m_subscriptionController. Disposal in either mode calls afdv
 * before handing off to the base Dispose with the same flag.
 */
using System;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id=1213969942)]
    public sealed partial class VapmStatusEventsSubscription : VapmStatusEvents
    {
        unsafe internal VapmStatusEventsSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
            m_subscriptionController = Module1.vbb(serviceLocator, this, subscription);
            try
            {
                GC.KeepAlive(this);
            }
            catch (Exception)
            {
                // Disposes the base object before rethrowing, so a failed construction does not
                // leave it undisposed.
                base.Dispose(true);
                throw;
            }
        }

        unsafe private void ReleaseSubscription()
        {
            afdv();
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected sealed override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    afdv();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    afdv();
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
