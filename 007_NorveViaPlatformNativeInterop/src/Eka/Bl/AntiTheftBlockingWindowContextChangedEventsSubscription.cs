/*
 * Concrete subscription for the context-changed sink. The constructor stores the controller
 * pointer that Module1.vts returns for the service locator, this object and the native
 * subscription. Dispose releases this class's resources and then, in a finally block, the base's,
 * so base cleanup runs even when the first release throws.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 1233010543)]
    public sealed partial class AntiTheftBlockingWindowContextChangedEventsSubscription : AntiTheftBlockingWindowContextChangedEvents
    {
        private unsafe ISubscriptionController* m_subscriptionController;

        internal unsafe AntiTheftBlockingWindowContextChangedEventsSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
            this.m_subscriptionController = Module1.vts(serviceLocator, this, subscription);
            var success = false;
            try
            {
                GC.KeepAlive(this);
                success = true;
            }
            finally
            {
                // If the guarded block throws, base resources are released before the exception
                // leaves the constructor.
                if (false == success)
                {
                    base.Dispose(true);
                }
            }
        }

        private void __InternalDispose()
        {
            this.__ReleaseResources();
        }

        /// <summary>
        /// Both flag values take the same path and differ only in the flag passed on to the base.
        /// </summary>
        protected sealed override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.__ReleaseResources();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                    this.__ReleaseResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
