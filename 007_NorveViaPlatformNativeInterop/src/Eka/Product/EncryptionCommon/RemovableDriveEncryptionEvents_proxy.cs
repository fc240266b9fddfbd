/*
 * Converts two native callbacks into .NET events carrying the encryption type and drive info: one
 * raised when a removable drive starts being encrypted, one when it starts being decrypted. The
 * explicit IRemovableDriveEncryptionEvents methods call the matching raise_ method, send handler
 * exceptions to NativeInteropExceptionPolicy and return true. Both events share one m_isSubscribed
 * flag, so only the first handler added to either event triggers Subscribe. DestroyInstance,
 * reached from both Dispose and the finalizer, calls FinalizeInstance.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon
{
    public partial class RemovableDriveEncryptionEvents : IRemovableDriveEncryptionEvents
    {
        private OnStartingRemovableDriveEncryptionHandler m_OnStartingRemovableDriveEncryptionHandler;
        private OnStartingRemovableDriveDecryptionHandler m_OnStartingRemovableDriveDecryptionHandler;
        private unsafe CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// One flag serves both events. Adding a decryption handler after an encryption handler
        /// does not call Subscribe again.
        /// </summary>
        private int m_isSubscribed;

        public delegate void OnStartingRemovableDriveDecryptionHandler(RemovableEncryptionType encryptionType, RemovableDriveInfo removableDriveInfo);
        /// <summary>
        /// The two delegate types share a signature but are distinct types, so a variable of one
        /// cannot be assigned to the other without wrapping.
        /// </summary>
        public delegate void OnStartingRemovableDriveEncryptionHandler(RemovableEncryptionType encryptionType, RemovableDriveInfo removableDriveInfo);

        internal unsafe RemovableDriveEncryptionEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        /// <summary>
        /// Marks the instance as subscribed, so no later add calls Subscribe.
        /// </summary>
        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public virtual unsafe T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }

        public event OnStartingRemovableDriveEncryptionHandler OnStartingRemovableDriveEncryptionEvent
        {
            add
            {
                // Locking on this serializes += with concurrent removes on the same field.
                lock (this) { m_OnStartingRemovableDriveEncryptionHandler += value; }
                // Example: with the flag at 0, this add swaps in 1 and gets 0 back, so Subscribe
                // runs. Any later add to either event gets 1 and skips it.
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) Subscribe();
            }
            remove
            {
                lock (this) { m_OnStartingRemovableDriveEncryptionHandler -= value; }
                System.GC.KeepAlive(this);
            }
        }

        public void raise_OnStartingRemovableDriveEncryptionEvent(RemovableEncryptionType encryptionType, RemovableDriveInfo removableDriveInfo)
        {
            // Read into a local so the check and the call see the same delegate, even if another
            // thread removes a handler meanwhile.
            var handler = m_OnStartingRemovableDriveEncryptionHandler;
            if (handler != null)
            {
                handler(encryptionType, removableDriveInfo);
            }
            // Keeps the instance alive through the handler calls, so the finalizer cannot start in
            // the middle.
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Always returns true, even when no handler is attached or a handler threw.
        /// </summary>
        bool IRemovableDriveEncryptionEvents.OnStartingRemovableDriveEncryption(RemovableEncryptionType encryptionType, RemovableDriveInfo removableDriveInfo)
        {
            try
            {
                raise_OnStartingRemovableDriveEncryptionEvent(encryptionType, removableDriveInfo);
            }
            catch (System.Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            System.GC.KeepAlive(this);
            return true;
        }

        public event OnStartingRemovableDriveDecryptionHandler OnStartingRemovableDriveDecryptionEvent
        {
            add
            {
                lock (this) { m_OnStartingRemovableDriveDecryptionHandler += value; }
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) Subscribe();
            }
            remove
            {
                lock (this) { m_OnStartingRemovableDriveDecryptionHandler -= value; }
                // Removing a handler does not clear m_isSubscribed.
                System.GC.KeepAlive(this);
            }
        }

        public void raise_OnStartingRemovableDriveDecryptionEvent(RemovableEncryptionType encryptionType, RemovableDriveInfo removableDriveInfo)
        {
            var handler = m_OnStartingRemovableDriveDecryptionHandler;
            if (handler != null)
            {
                handler(encryptionType, removableDriveInfo);
            }
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Mirrors the encryption callback, differing only in which delegate field is raised.
        /// </summary>
        bool IRemovableDriveEncryptionEvents.OnStartingRemovableDriveDecryption(RemovableEncryptionType encryptionType, RemovableDriveInfo removableDriveInfo)
        {
            try
            {
                raise_OnStartingRemovableDriveDecryptionEvent(encryptionType, removableDriveInfo);
            }
            catch (System.Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            System.GC.KeepAlive(this);
            return true;
        }

        protected virtual unsafe void Subscribe()
        {
        }

        private void DestroyInstance()
        {
            FinalizeInstance();
        }

        ~RemovableDriveEncryptionEvents()
        {
            Dispose(false);
        }

        /// <summary>
        /// Either value of disposing leads to DestroyInstance.
        /// </summary>
        protected virtual unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                DestroyInstance();
            }
            else
            {
                DestroyInstance();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
