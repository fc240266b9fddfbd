/*
 * Turns four native portable-mode callbacks into .NET events: initial password, password change,
 * unlock and unlock revoke. The explicit IPortableModeRequests methods forward to public raise_
 * methods, which invoke whatever delegate is stored in the matching private field. Handler
 * exceptions go to NativeInteropExceptionPolicy, and each callback returns true. Adding a handler
 * to any of the four events flips the shared m_isSubscribed flag from 0 to 1, which triggers the
 * virtual Subscribe once per instance. Dispose and the finalizer both end in FinalizeInstance
 * through DestroyInstance.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using NorveVia.Platform.NativeInterop;
using EncryptionCommon = NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;

namespace NorveVia.Platform.NativeInterop.Eka.FileEncryption
{
    public partial class PortableModeRequests : IPortableModeRequests
    {
        public delegate void OnPortableModeRequestInitialPasswordHandler(EncryptionCommon.RemovableDriveInfo driveInfo, EncryptionCommon.PasswordComplexitySettings passwordComplexitySettings);
        /// <summary>
        /// Backing field for the initial-password event. It is combined and split under lock (this)
        /// but read without a lock when raised.
        /// </summary>
        private OnPortableModeRequestInitialPasswordHandler m_OnPortableModeRequestInitialPasswordHandler;
        
        public delegate void OnPortableModeRequestChangePasswordHandler(EncryptionCommon.RemovableDriveInfo driveInfo, EncryptionCommon.PasswordChangeSettings passwordChangeSettings);
        private OnPortableModeRequestChangePasswordHandler m_OnPortableModeRequestChangePasswordHandler;
        
        public delegate void OnPortableModeRequestUnlockHandler(EncryptionCommon.RemovableDriveInfo driveInfo, EncryptionCommon.AccessMode accessMode);
        private OnPortableModeRequestUnlockHandler m_OnPortableModeRequestUnlockHandler;
        
        public delegate void OnPortableModeRequestUnlockRevokeHandler(string driveInstanceId);
        private OnPortableModeRequestUnlockRevokeHandler m_OnPortableModeRequestUnlockRevokeHandler;
        
        private unsafe CleanupFunctor* m_cleanupFunction;
        /// <summary>
        /// Holds 0 until the first handler is added or SetCleanupFunction runs, then 1. Nothing
        /// here resets it, so Subscribe runs at most once per instance.
        /// </summary>
        private int m_isSubscribed;
        internal unsafe PortableModeRequests()
        {
            m_cleanupFunction = null;
            m_isSubscribed = 0;
        }
        /// <summary>
        /// Also marks the instance as subscribed. Example: call SetCleanupFunction, then add a
        /// handler; CompareExchange returns 1, so Subscribe is not called.
        /// </summary>
        internal unsafe void SetCleanupFunction(CleanupFunctor* cleanupFunction)
        {
            m_cleanupFunction = cleanupFunction;
            m_isSubscribed = 1;
        }

        /// <summary>
        /// Throws NotSupportedException for every T unless a derived class overrides it.
        /// </summary>
        public virtual unsafe T QueryInterface<T>()
        {
            throw new System.NotSupportedException();
        }

        public event OnPortableModeRequestInitialPasswordHandler OnPortableModeRequestInitialPasswordEvent
        {
            add 
            {
                // The lock keeps a concurrent add and remove from losing a delegate when the
                // read-combine-write steps of += interleave.
                lock (this) { m_OnPortableModeRequestInitialPasswordHandler += value; }
                // CompareExchange stores 1 only if the flag was 0 and returns the old value, so
                // among racing adds exactly one sees 0 and calls Subscribe. Example: the first add
                // gets 0 and subscribes; a second add gets 1 and stops here. Subscribe runs after
                // the lock is released and after the handler is stored.
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) Subscribe();
            }
            remove
            {
                // Removing the last handler leaves m_isSubscribed at 1, so a handler added later
                // does not call Subscribe again.
                lock (this) { m_OnPortableModeRequestInitialPasswordHandler -= value; } 
                // Keeps this object reachable until the accessor finishes, so the finalizer cannot
                // run in the middle of it.
                System.GC.KeepAlive(this);
            }
        }

        public void raise_OnPortableModeRequestInitialPasswordEvent(EncryptionCommon.RemovableDriveInfo driveInfo, EncryptionCommon.PasswordComplexitySettings passwordComplexitySettings)
        {
            // Copying the field to a local first means a remove on another thread, between the
            // null check and the call, cannot leave a null delegate to invoke.
            var handler = m_OnPortableModeRequestInitialPasswordHandler;
            if (handler != null)
            {
                // With several handlers, they run in the order they were added. If one throws, the
                // rest are skipped and the exception leaves this method.
                handler(driveInfo, passwordComplexitySettings);
            }
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Entry point for the native side through the interface. It raises the event and reports
        /// true whether or not a handler was attached or threw.
        /// </summary>
        bool IPortableModeRequests.OnPortableModeRequestInitialPassword(EncryptionCommon.RemovableDriveInfo driveInfo, EncryptionCommon.PasswordComplexitySettings passwordComplexitySettings)
        { 
            try
            {
                raise_OnPortableModeRequestInitialPasswordEvent(driveInfo, passwordComplexitySettings);
            }
            catch (System.Exception ex)
            {
                // Handler exceptions are passed here instead of escaping directly. If this call
                // returns, execution continues to the return below.
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            System.GC.KeepAlive(this);
            // The result never depends on the handlers: a null delegate, a normal run and a caught
            // exception all give true.
            return true;
        }

        public event OnPortableModeRequestChangePasswordHandler OnPortableModeRequestChangePasswordEvent
        {
            add 
            {
                lock (this) { m_OnPortableModeRequestChangePasswordHandler += value; }
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) Subscribe();
            }
            remove
            {
                lock (this) { m_OnPortableModeRequestChangePasswordHandler -= value; } 
                System.GC.KeepAlive(this);
            }
        }

        public void raise_OnPortableModeRequestChangePasswordEvent(EncryptionCommon.RemovableDriveInfo driveInfo, EncryptionCommon.PasswordChangeSettings passwordChangeSettings)
        {
            var handler = m_OnPortableModeRequestChangePasswordHandler;
            if (handler != null)
            {
                handler(driveInfo, passwordChangeSettings);
            }
            System.GC.KeepAlive(this);
        }

        bool IPortableModeRequests.OnPortableModeRequestChangePassword(EncryptionCommon.RemovableDriveInfo driveInfo, EncryptionCommon.PasswordChangeSettings passwordChangeSettings)
        { 
            try
            {
                raise_OnPortableModeRequestChangePasswordEvent(driveInfo, passwordChangeSettings);
            }
            catch (System.Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            System.GC.KeepAlive(this);
            return true;
        }

        public event OnPortableModeRequestUnlockHandler OnPortableModeRequestUnlockEvent
        {
            add 
            {
                lock (this) { m_OnPortableModeRequestUnlockHandler += value; }
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) Subscribe();
            }
            remove
            {
                lock (this) { m_OnPortableModeRequestUnlockHandler -= value; } 
                System.GC.KeepAlive(this);
            }
        }

        public void raise_OnPortableModeRequestUnlockEvent(EncryptionCommon.RemovableDriveInfo driveInfo, EncryptionCommon.AccessMode accessMode)
        {
            var handler = m_OnPortableModeRequestUnlockHandler;
            if (handler != null)
            {
                handler(driveInfo, accessMode);
            }
            System.GC.KeepAlive(this);
        }

        bool IPortableModeRequests.OnPortableModeRequestUnlock(EncryptionCommon.RemovableDriveInfo driveInfo, EncryptionCommon.AccessMode accessMode)
        { 
            try
            {
                raise_OnPortableModeRequestUnlockEvent(driveInfo, accessMode);
            }
            catch (System.Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            System.GC.KeepAlive(this);
            return true;
        }

        public event OnPortableModeRequestUnlockRevokeHandler OnPortableModeRequestUnlockRevokeEvent
        {
            add 
            {
                lock (this) { m_OnPortableModeRequestUnlockRevokeHandler += value; }
                if (System.Threading.Interlocked.CompareExchange(ref m_isSubscribed, 1, 0) == 0) Subscribe();
            }
            remove
            {
                lock (this) { m_OnPortableModeRequestUnlockRevokeHandler -= value; } 
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Unlike the other three events, this one passes only the drive instance id string.
        /// </summary>
        public void raise_OnPortableModeRequestUnlockRevokeEvent(string driveInstanceId)
        {
            var handler = m_OnPortableModeRequestUnlockRevokeHandler;
            if (handler != null)
            {
                handler(driveInstanceId);
            }
            System.GC.KeepAlive(this);
        }

        bool IPortableModeRequests.OnPortableModeRequestUnlockRevoke(string driveInstanceId)
        { 
            try
            {
                raise_OnPortableModeRequestUnlockRevokeEvent(driveInstanceId);
            }
            catch (System.Exception ex)
            {
                NativeInteropExceptionPolicy.ProcessExceptionInEventHandler(ex);
            }
            System.GC.KeepAlive(this);
            return true;
        }

        /// <summary>
        /// Empty here. The add accessors call it virtually, so a derived class's override runs on
        /// the first subscription.
        /// </summary>
        protected virtual unsafe void Subscribe()
        {
        }

        private void DestroyInstance()
        {
            FinalizeInstance();
        }

        ~PortableModeRequests()
        {
            Dispose(false);
        }
        /// <summary>
        /// Both branches call DestroyInstance, so disposing and finalizing take the same route to
        /// FinalizeInstance.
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
            // Stops the finalizer from running after explicit disposal, so DestroyInstance is not
            // reached a second time through it.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
