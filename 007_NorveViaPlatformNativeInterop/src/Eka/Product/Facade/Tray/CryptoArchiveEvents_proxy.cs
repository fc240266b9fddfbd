/*
 * Relays the native request to show the create-crypto-archive window as
 * OnShowCreateCryptoArchiveWindowEvent, passing along the files to archive and the password
 * complexity rules. The explicit interface method raises the event, passes any handler exception
 * to NativeInteropExceptionPolicy and returns true whatever happens. m_isSubscribed makes the
 * first handler addition call Subscribe exactly once, unless SetCleanupFunction has already set
 * the flag. Dispose and the finalizer both call DestroyInstance.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.Tray
{
    public partial class CryptoArchiveEvents : ICryptoArchiveEvents
    {
        private OnShowCreateCryptoArchiveWindowHandler m_OnShowCreateCryptoArchiveWindowHandler;
        private unsafe CleanupFunctor* m_cleanupFunction;
        private int m_isSubscribed;

        /// <summary>
        /// EncryptionCommon resolves through the enclosing
        /// NorveVia.Platform.NativeInterop.Eka.Product namespace, so no alias is needed in this
        /// file.
        /// </summary>
        public delegate void OnShowCreateCryptoArchiveWindowHandler(IList<string> filesToArchive, EncryptionCommon.PasswordComplexitySettings passwordComplexity);

        internal unsafe CryptoArchiveEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        public virtual unsafe T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }

        public event OnShowCreateCryptoArchiveWindowHandler OnShowCreateCryptoArchiveWindowEvent
        {
            add
            {
                lock (this) { m_OnShowCreateCryptoArchiveWindowHandler += value; }
                // Example: with no earlier add and no SetCleanupFunction call, the flag goes from
                // 0 to 1 and Subscribe runs. Every later add sees 1.
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) Subscribe();
            }
            remove
            {
                // Removing the last handler leaves the flag at 1.
                lock (this) { m_OnShowCreateCryptoArchiveWindowHandler -= value; }
                System.GC.KeepAlive(this);
            }
        }

        public void raise_OnShowCreateCryptoArchiveWindowEvent(IList<string> filesToArchive, EncryptionCommon.PasswordComplexitySettings passwordComplexity)
        {
            var handler = m_OnShowCreateCryptoArchiveWindowHandler;
            if (handler != null)
            {
                // The file list is passed on as the same IList reference, so handlers receive
                // exactly what the native side supplied.
                handler(filesToArchive, passwordComplexity);
            }
            System.GC.KeepAlive(this);
        }

        bool ICryptoArchiveEvents.OnShowCreateCryptoArchiveWindow(IList<string> filesToArchive, EncryptionCommon.PasswordComplexitySettings passwordComplexity)
        {
            try
            {
                raise_OnShowCreateCryptoArchiveWindowEvent(filesToArchive, passwordComplexity);
            }
            catch (System.Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            System.GC.KeepAlive(this);
            // True is returned after caught exceptions too.
            return true;
        }

        protected virtual unsafe void Subscribe()
        {
        }

        private void DestroyInstance()
        {
            FinalizeInstance();
        }

        ~CryptoArchiveEvents()
        {
            Dispose(false);
        }

        /// <summary>
        /// Both branches call DestroyInstance.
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
