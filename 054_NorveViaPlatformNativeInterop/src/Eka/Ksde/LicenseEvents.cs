using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    /// <summary>
    /// Native wrapper for C++ interface LicenseEvents.
    /// </summary>
    unsafe public partial class LicenseEvents: ILicenseEvents
    {
        #region Event handlers
        /// <summary>
        /// C# delegates, representing native event handlers.
        /// User code registers these handlers, and they will be invoked when corresponding events will be raised by the native code.
        /// </summary>
        
        public delegate void OnLicenseChangedHandler(NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2.LicenseInfo oldLicense, NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2.LicenseInfo newLicense);
        private LicenseEvents.OnLicenseChangedHandler m_OnLicenseChangedHandler;
        #endregion
        #region Internals of completion mechanism
        CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// 0 until the first handler is added or a cleanup function is set, 1 afterwards. Nothing
        /// here resets it to 0.
        /// </summary>
        int m_isSubscribed;
        #endregion

        #region The interface implementation
        /// <summary>
        /// This constructor is internal so that users cannot create instances of this class.
        /// </summary>
        internal LicenseEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }
        internal void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            // Setting the flag here means adding a handler afterwards never calls Subscribe.
            m_isSubscribed = 1;
        }
        public virtual T QueryInterface<T>()
        {
            throw new NotSupportedException();
        }
        #region OnLicenseChanged

        /// <summary>
        /// OnLicenseChangedEvent: Event(License changed)
        /// This event occurs, when our license changed. 
        /// </summary>
        public event OnLicenseChangedHandler OnLicenseChangedEvent
        {
            add
            {
                m_OnLicenseChangedHandler = (LicenseEvents.OnLicenseChangedHandler)Delegate.Combine(m_OnLicenseChangedHandler, value);
                // Only the first handler added runs Subscribe, because the flag moves from 0 to 1
                // atomically. Removing handlers never resets it.
                if (Interlocked.CompareExchange(ref m_isSubscribed,1,0) == 0)
                {
                    Subscribe();
                }
            }
            remove
            {
                m_OnLicenseChangedHandler = (LicenseEvents.OnLicenseChangedHandler)Delegate.Remove(m_OnLicenseChangedHandler, value);
            }
        }

        //Used from native code to raise native events in fully managed, instead of interop-assisted manner
        [System.Runtime.CompilerServices.SpecialName]
        public void raise_OnLicenseChangedEvent(NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2.LicenseInfo oldLicense, NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2.LicenseInfo newLicense)
        {
            // The field is read once into a local, so a concurrent remove cannot null it between
            // the check and the call.
            LicenseEvents.OnLicenseChangedHandler tempHandler = m_OnLicenseChangedHandler;
            if (tempHandler != null)
            {
                tempHandler(oldLicense, newLicense);
            }
        }

        /// <summary>
        /// The result is marshalled as a one-byte native boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ILicenseEvents.OnLicenseChanged(NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2.LicenseInfo oldLicense, NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2.LicenseInfo newLicense)
        {
            // Handler exceptions are passed to the policy instead of reaching the native caller.
            // The method always returns true.
            try
            {
                this.raise_OnLicenseChangedEvent(oldLicense, newLicense);
            }
            catch (Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            return true;
        }
        #endregion
        /// <summary>
        /// Subscribe to all events.
        /// </summary>
        protected virtual void Subscribe()
        {
        }
        ~LicenseEvents()
        {
            // Native resources are released even on the finalizer path.
            Dispose(false);
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            ReleaseNativeResources();
        }
        public void Dispose()
        {
            Dispose(disposing: true);
            // Suppressing finalization avoids a second release of the native resources.
            GC.SuppressFinalize(this);
        }
        #endregion //the interface implementation
    }// class LicenseEvents
}// namespace NorveVia.Platform.NativeInterop.Eka.Ksde
