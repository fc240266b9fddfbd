using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Licensing
{
    [Interface(Id = 3393802201U)]
    public sealed partial class ReservedLicenseChangedEventsSubscription: ReservedLicenseChangedEvents
    {
        unsafe ISubscriptionController* m_subscriptionController;
        /// <summary>
        ///  Constructor that accepts an unmanaged pointer. NEVER call it from outside the native interop library.
        /// </summary>
        internal unsafe ReservedLicenseChangedEventsSubscription(eka.IObject* subscription, eka.IServiceLocator* serviceLocator)
        {
            // Registers this instance with the native core as the event receiver and keeps the
            // returned controller.
            m_subscriptionController = NativeModule.CreateReservedLicenseChangedEventsSubscription(serviceLocator, this, subscription);
            bool success = false;
            try
            {
                // Keeps this object reachable until the native registration has finished.
                GC.KeepAlive(this);
                success = true;
            }
            finally
            {
                // If anything before success threw, the base part is disposed so a half-built
                // object does not keep native resources.
                if (!success)
                    base.Dispose(true);
            }
        }

        #region IDisposable implementation.

        private void DisposeObject()
        {
            ReleaseNativeResources();
        }

        /// <summary>Calls dispose in the derived class.</summary>
        /// <param name="disposing">True if disposing managed resources.</param>
        /// <remarks>True is passed when calling <see cref="Dispose()"/>, false - when calling the destructor.</remarks>
        protected sealed override void Dispose([MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Own native resources go first; the finally makes sure the base is disposed even if
            // that release throws.
            if (disposing)
            {
                try
                {
                    ReleaseNativeResources();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                try // In case there are exceptions in unmanaged code
                {
                    ReleaseNativeResources();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #endregion
    }
}
