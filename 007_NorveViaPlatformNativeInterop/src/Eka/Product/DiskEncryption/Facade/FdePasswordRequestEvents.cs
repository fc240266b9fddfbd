/*
 * Relays a single native callback, a request for users to change their disk encryption password,
 * to the OnPasswordChangeRequiredEvent .NET event. The interface method raises the event, hands
 * any handler exception to NativeInteropExceptionPolicy and returns true. Adding a handler calls
 * Subscribe once, guarded by m_isSubscribed. Disposal and finalization both reach
 * FinalizeInstance.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using System.Collections.Generic;
using EncryptionCommon = NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;

namespace NorveVia.Platform.NativeInterop.Eka.Product.DiskEncryption.Facade
{
    public partial class FdePasswordRequestEvents : IFdePasswordRequestEvents
    {
        private OnPasswordChangeRequiredHandler m_OnPasswordChangeRequiredHandler;
        private unsafe CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// Once-only guard: 0 at construction, then 1 after the first add or after
        /// SetCleanupFunction. It is never reset here.
        /// </summary>
        private int m_isSubscribed;

        public delegate void OnPasswordChangeRequiredHandler(IList<EncryptionCommon.UserInfo> users, EncryptionCommon.PasswordComplexitySettings passwordComplexity);

        internal unsafe FdePasswordRequestEvents()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }

        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            // Setting the flag here means a later add will not call Subscribe.
            m_isSubscribed = 1;
        }

        public virtual unsafe T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }

        public event OnPasswordChangeRequiredHandler OnPasswordChangeRequiredEvent
        {
            add
            {
                lock (this) { m_OnPasswordChangeRequiredHandler += value; }
                // Only the add that swaps 0 for 1 calls Subscribe. A second handler added later
                // finds 1 and skips it.
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) Subscribe();
            }
            remove
            {
                lock (this) { m_OnPasswordChangeRequiredHandler -= value; }
                System.GC.KeepAlive(this);
            }
        }

        public void raise_OnPasswordChangeRequiredEvent(IList<EncryptionCommon.UserInfo> users, EncryptionCommon.PasswordComplexitySettings passwordComplexity)
        {
            // A local copy, so a concurrent remove cannot turn the delegate null between the check
            // and the call.
            var handler = m_OnPasswordChangeRequiredHandler;
            if (handler != null)
            {
                handler(users, passwordComplexity);
            }
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// The user list and complexity settings go to handlers unchanged, and the return value is
        /// true regardless of outcome.
        /// </summary>
        bool IFdePasswordRequestEvents.OnPasswordChangeRequired(IList<EncryptionCommon.UserInfo> users, EncryptionCommon.PasswordComplexitySettings passwordComplexity)
        {
            try
            {
                raise_OnPasswordChangeRequiredEvent(users, passwordComplexity);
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

        ~FdePasswordRequestEvents()
        {
            Dispose(false);
        }

        /// <summary>
        /// Both values of disposing call DestroyInstance.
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
            // Prevents the finalizer from calling Dispose(false) again after explicit disposal.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
